/*
 * Collects the folders two levels below StartFolder that hold a New.txt file. StartFolder must be
 * set before Init, which fills the list and sets NewFoldersExists. GetNewFolders then returns the
 * result.
 */
using System.Collections;
using System.IO ;



namespace SyleTo.Menu.Installation
{
	class NewFoldersReader
	{
        private ArrayList NewFolders;

		#region  Properties
		private bool _NewFoldersExists = false; 
		public bool NewFoldersExists
		{
			get{ return _NewFoldersExists;}
		}

		private string _StartFolder = ""; 
		public string StartFolder
		{
			get{ return _StartFolder; }
			set{ _StartFolder = value; }
		}
		#endregion


		#region Constructor
		public NewFoldersReader()
		{
			NewFolders = new ArrayList();
		}
		#endregion

		
		public void Init()
		{
			//Get Main Folders
			string[] dirs = Directory.GetDirectories(StartFolder);

			//Get Subfolders between Main Folders
			foreach(string dir in dirs)
			{
				string[] subDirs = Directory.GetDirectories(dir);
				
				//Folders that contains New.txt file are get to NewFolders
				foreach (string subDir in subDirs)
				{
					// The path is joined with a backslash, so folder "Ex\Demo" under StartFolder
					// is kept when "Ex\Demo\New.txt" exists there.
					if ( File.Exists(subDir + "\\New.txt") )
					{
						NewFolders.Add(subDir);
					}
				}

			}

			if ( NewFolders.Count > 0 )
			{
				_NewFoldersExists = true;
			}

		}


		public ArrayList GetNewFolders()
		{
			// Callers get the list itself, not a copy.
			return NewFolders;
		}

	}
}
