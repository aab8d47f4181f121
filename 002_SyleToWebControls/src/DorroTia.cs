/*
 * Renders a DHTML drop-down menu from XML as an ASP.NET web control. Its output is a style block,
 * a shared client script, a per-menu settings script and markup from an XSLT transform, with the
 * markup split between inline output and a registered startup script. Render calls RenderMenu,
 * which collects problems in a message collection. Whenever a message is present it outputs a
 * boxed message list instead of the menu. One render pass loads the structure (a supplied
 * XmlDocument, a file or URL, or an embedded default) and walks it with ReadNodes, which assigns
 * ids, inherits sizes and fills keyed collections. GetSettingsScript and the transform then read
 * that state, so the walk has to come first. On the client every name and element id starts with
 * MenuIDCRC, a short hash of UniqueID. RaisePostBackEvent uses the same hash to recover the
 * clicked item id for OnItemClick.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.IO;
using System.Net;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.WebControls;
using System.Xml;
using System.Xml.Xsl;
using SyleTo.WebControls.Common;

namespace SyleTo.WebControls
{
    /// <summary>
    /// The attributes make OnItemClick the designer's default event and StructureFileURL its
    /// default property, and set the tag the toolbox inserts. Implementing IPostBackEventHandler
    /// lets the page pass a postback aimed at this control's UniqueID to RaisePostBackEvent.
    /// </summary>
    [DefaultEvent("OnItemClick"), DefaultProperty("StructureFileURL"), ToolboxData("<{0}:DorroTia runat=server></{0}:DorroTia>")]
    public class DorroTia : WebControl, IPostBackEventHandler
    {
        private const string SettingsAppearance = "DorroTia (Appearance)";
        private const string SettingsLayout = "DorroTia (Layout)";
        private const string SettingsBehavior = "DorroTia (Behavior)";
        private const string SettingsOther = "DorroTia (Other)";
        private const string SettingsData = "DorroTia (Data)";
        private const string SettingsEvents = "DorroTia (Events)";
        /// <summary>
        /// Timeout in milliseconds for the control's web requests. It is set on the request in
        /// OpenUrl, which ReadText and ReadArrowSize use for http and https addresses, and in the
        /// remote branch of ImageExists.
        /// </summary>
        private const int URLOperationsTimeout = 5000;
        /// <summary>
        /// _JSFile names the embedded script that GetClientScript emits. _DefaultCSSFileName names
        /// the embedded style sheet used when CSSSource is RemoteURL but CSSFileURL is empty.
        /// </summary>
        private const string _JSFile = "JSFile.js";
        private const string _CommonCSSFileName = "StyleCommon.CSS";
        private const string _DefaultCSSFileName = "StyleDefault.CSS";
        /// <summary>
        /// Several def_ values are read again after construction: Reset parses the numeric ones,
        /// GetSettingsScript compares the overlaps against them, and the ER:0015 check compares
        /// OutputHeader against def_OutputHeader. Changing one moves the default and those
        /// comparisons together. The DefaultValue strings in the property attributes are separate
        /// literals.
        /// </summary>
        private const string def_ArrowFileName = "";
        private const string def_ArrowOverFileName = "";
        private const bool def_AutoPostBack = false;
        private const ClientScriptSourceValues def_ClientScriptSource = ClientScriptSourceValues.GeneratedByComponent;
        private const string def_ClientSideProcedureName = "";
        private const CSSSourceValues def_CSSSource = CSSSourceValues.RemoteURL;
        private const string def_CSSClassesPrefix = "";
        private const string def_CSSFileURL = "";
        private const ExpandDirectionValues def_ExpandDirection = ExpandDirectionValues.LeftToRight;
        private const ExpandDirectionVValues def_ExpandDirectionV = ExpandDirectionVValues.Downwards;
        private const string def_ImagesFolderURL = "";
        private const bool def_ItemOverCustomization = false;
        private const string def_Left = "0";
        private const string def_LicenseFileName = "Menu_Lic.xml";
        private const OrientationValues def_Orientation = OrientationValues.Horizontal;
        private const string def_OutputFooter = "";
        /// <summary>
        /// "Default" acts as a keyword. GetOutputText turns an OutputHeader or OutputFooter equal
        /// to it (after trimming) into the generated comment header instead of printing the word.
        /// </summary>
        private const string def_OutputHeader = "Default";
        private const string def_OverlapH = "-5";
        private const string def_OverlapV = "-4";
        private const PositionValues def_Position = PositionValues.Static;
        private const bool def_SEOEnabled = false;
        private const string def_ShadowDepth = "0";
        private const bool def_SSLSecured = false;
        private const string def_StructureFileURL = "";
        private const string def_SubMenusHeight = "10000";
        private const SubMenusOpenValues def_SubMenusOpen = SubMenusOpenValues.OnMouseOver;
        private const SubMenusCloseValues def_SubMenusClose = SubMenusCloseValues.Auto;
        private const string def_Top = "0";
        private const TransitionEffectValues def_TransitionEffect = TransitionEffectValues.None;
        private const bool def_WarningsEnabled = true;
        /// <summary>
        /// GetSettingsScript passes one less than this to the client, so the default of 200 becomes
        /// zi=199 there. TransformStructure passes the unchanged 200 to the style sheet.
        /// </summary>
        private const int def_zIndex = 200;
        /// <summary>
        /// Source of ids for items that have no id attribute. It starts at 1 for each instance and
        /// is never reset between renders, so a second render of the same instance continues
        /// counting where the first stopped.
        /// </summary>
        private int ItemID = 1;
        private Resource myResource;
        /// <summary>
        /// Structure that the render pass reads and changes. ReadNodes adds id and inherited size
        /// attributes, PasteFromNode adds arrow attributes, and TransformStructure appends setting
        /// elements to its root. When StructureXMLDocument is set, this field refers to that same
        /// object.
        /// </summary>
        private XmlDocument _XmlMenuData;
        /// <summary>
        /// XSLT style sheet used by ApplyStylesheet. RenderMenu reloads it on every render from the
        /// encoder's text, with the main template inserted.
        /// </summary>
        private XmlDocument _MenuDataParser;
        /// <summary>
        /// Messages gathered during a render. RenderMenu checks the count after each stage, and
        /// DrawMessageBox lists every entry.
        /// </summary>
        private MessageCollection myMessagesHeap;
        /// <summary>
        /// The encoder supplies the parser style sheet text and the Status number shown in headers.
        /// Its IsCharEncoded flag switches GetMenuMarkup to the per-submenu path in TakeStyles and
        /// turns on the ER:0015 checks in RenderMenu.
        /// </summary>
        private CharEncoder myCharEncoder;
        private MenuEventHandler _OnItemClick;
        private Page _BasePage;
        /// <summary>
        /// Arrow image size in pixels, filled by ReadArrowSize and written into the img tag of the
        /// SubMenuArrow element. A byte holds at most 255, so ReadArrowSize falls back to 16 by 16
        /// for larger images.
        /// </summary>
        private byte _ArrowWidth;
        private byte _ArrowHeight;
        /// <summary>
        /// These lists are keyed by nesting level, an int, and hold the last explicit value of one
        /// size attribute seen at that level. InheritSize reads and writes them. Separators use the
        /// two imageSep lists, so their sizes never mix with item sizes.
        /// </summary>
        private SortedList iconWidthColl;
        private SortedList iconHeightColl;
        private SortedList imageWidthColl;
        private SortedList imageHeightColl;
        private SortedList imageSepWidthColl;
        private SortedList imageSepHeightColl;
        /// <summary>
        /// Keyed by item id string. tooltipColl holds the converted tooltip and imagesAllColl holds
        /// "image;imageOver". GetSettingsScript writes one client property per entry.
        /// </summary>
        private SortedList tooltipColl;
        private SortedList imagesAllColl;
        /// <summary>
        /// MenuID is UniqueID at render time, and MenuIDCRC is its hash from EncStrHashFrm, used as
        /// the prefix of every client-side name and id for this menu.
        /// </summary>
        private string MenuID = "";
        private string MenuIDCRC = "";
        /// <summary>
        /// MenuIDPrefix, DebugModeTitle and ReflectionVector hold, in that order, the ids of the
        /// first three items with child nodes. SqueezeData fills them, and TakeStyles and
        /// PasteFromNode read them.
        /// </summary>
        private string MenuIDPrefix = "";
        /// <summary>
        /// Folder found by FindBinPath and given to the encoder as its resource file folder before
        /// the parser style sheet is requested.
        /// </summary>
        private string _BinPath = "";
        /// <summary>
        /// Text of the embedded main XSLT template. It is read once in the constructor and put in
        /// place of "$MainTemplate$" in the parser sheet on each render.
        /// </summary>
        private string MenuDataParserMainTemplate = "";
        /// <summary>
        /// Application virtual path, with "/" stored as "". Every "~" in structure links, image
        /// folders and CSS text is replaced with it.
        /// </summary>
        private string _ApplicationPath = "";
        /// <summary>
        /// Anchor list built by ReadNodes when SEOEnabled is true. RenderMenu wraps it in a
        /// noscript element only when it is not empty.
        /// </summary>
        private string _noscript = "";
        private string _DebugModeTitle = "";
        private string _ReflectionVector = "";
        private string _ArrowFileName = "";
        private string _ArrowOverFileName = "";
        private string _ClientSideProcedureName = "";
        private string _CSSClassesPrefix = "";
        private string _CSSFileURL = "";
        private string _ImagesFolderURL = "";
        /// <summary>
        /// The numeric defaults are parsed from the def_ strings and converted implicitly from int
        /// to Unit, so they are pixel values.
        /// </summary>
        private Unit _Left = int.Parse(def_Left);
        private string _LicenseFileName = "Menu_Lic.xml";
        private string _OutputFooter = "";
        private string _OutputHeader = "Default";
        private Unit _OverlapH = int.Parse(def_OverlapH);
        private Unit _OverlapV = int.Parse(def_OverlapV);
        private PositionValues _Position = PositionValues.Static;
        private string _ServerSideProcedureName = "";
        /// <summary>
        /// Color.Empty means no shadow. GetSettingsScript adds the shadow filter only when a color
        /// is set and ShadowDepth is above 0.
        /// </summary>
        private Color _ShadowColor = Color.Empty;
        private Unit _ShadowDepth = int.Parse(def_ShadowDepth);
        private string _StructureFileURL = "";
        private Unit _SubMenusHeight = int.Parse(def_SubMenusHeight);
        private Unit _Top = int.Parse(def_Top);
        private bool _WarningsEnabled = true;
        private int _zIndex = def_zIndex;
        /// <summary>
        /// Prepares the resource reader, the message collection and the encoder, reads the main
        /// template once, and creates the two XML documents that every render reuses.
        /// </summary>
        public DorroTia()
        {
            // If the main template resource cannot be loaded, ER:1004 is recorded and the XML
            // documents are left null. RenderMenu checks for ER:1004 first, so they are never used in
            // that case.
            try
            {
                myResource = new Resource();
                myResource.DefaultNamespace = "SyleTo.WebControls";
                myMessagesHeap = new MessageCollection();
                myCharEncoder = new CharEncoder();
                myCharEncoder.Resource = myResource;
                myResource.ResourceName = "MenuDataParserMainTemplate.xsl";
                MenuDataParserMainTemplate = myResource.GetTxtResource();
            }
            catch
            {
                myMessagesHeap.Add("ER:1004");
            }
            if (myMessagesHeap.Count > 0)
            {
                return;
            }
            _XmlMenuData = new XmlDocument();
            // With no resolver, loading structure text into this document does not fetch external
            // DTDs or entities. A caller-supplied StructureXMLDocument replaces this document and
            // brings its own resolver setting.
            _XmlMenuData.XmlResolver = null;
            _MenuDataParser = new XmlDocument();
        }

        /// <summary>
        /// These overrides hide the inherited styling members from the designer and return fixed
        /// values. Only the getters are overridden, so a value assigned through the inherited
        /// setter is stored but never returned. Appearance comes from the CSS and the menu
        /// properties instead.
        /// </summary>
        [Browsable(false)]
        public override Unit Width
        {
            get { return 0; }
        }

        [Browsable(false)]
        public override Unit Height
        {
            get { return 0; }
        }

        [Browsable(false)]
        public override Color BackColor
        {
            get { return Color.Red; }
        }

        [Browsable(false)]
        public override Color BorderColor
        {
            get { return Color.Red; }
        }

        [Browsable(false)]
        public override Color ForeColor
        {
            get { return Color.Red; }
        }

        [Browsable(false)]
        public override BorderStyle BorderStyle
        {
            get { return BorderStyle.None; }
        }

        [Browsable(false)]
        public override Unit BorderWidth
        {
            get { return 0; }
        }

        [Browsable(false)]
        public override string CssClass
        {
            get { return ""; }
        }

        [Browsable(false)]
        public override FontInfo Font
        {
            get { return null; }
        }

        [Browsable(false)]
        public override string AccessKey
        {
            get { return ""; }
        }

        [Browsable(false)]
        public override bool Enabled
        {
            get { return true; }
        }

        [Browsable(false)]
        public override short TabIndex
        {
            get { return 0; }
        }

        [Browsable(false)]
        public override string ToolTip
        {
            get { return ""; }
        }

        /// <summary>
        /// Hidden from the designer. RenderMenu clears DebugModeTitle and ReflectionVector through
        /// BeginAgain, and SqueezeData refills them with item ids, so values set from outside do
        /// not reach the output.
        /// </summary>
        [Browsable(false)]
        public string DebugModeTitle
        {
            get { return _DebugModeTitle; }
            set { _DebugModeTitle = value; }
        }

        [Browsable(false)]
        public string ReflectionVector
        {
            get { return _ReflectionVector; }
            set { _ReflectionVector = value; }
        }

        [DefaultValue(""), Category("DorroTia (Events)"), Description("Fires on the server side when a Menu Item is clicked.")]
        public event MenuEventHandler OnItemClick
        {
            // Synchronized add and remove lock the instance while the handler list changes.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                _OnItemClick += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                _OnItemClick -= value;
            }
        }

        /// <summary>
        /// The page calls this when a postback targets the control. The argument must start with
        /// the hash of UniqueID plus exactly one more character, and the remainder is the item id.
        /// For a hash of "a1F3", the argument "a1F3-12" gives item id "12". Nothing is raised when
        /// no handler is attached.
        /// </summary>
        public void RaisePostBackEvent(string s)
        {
            if (_OnItemClick != null)
            {
                MenuEventArgs menuEventArgs = new MenuEventArgs();
                menuEventArgs.ComponentID = UniqueID;
                // The hash is recomputed from UniqueID. It equals MenuIDCRC from the render
                // because RenderMenu hashes MenuID, which it sets to UniqueID.
                string hash = EncStrHashFrm(UniqueID);
                menuEventArgs.ItemID = s.Substring(hash.Length + 1);
                _OnItemClick(this, menuEventArgs);
            }
        }

        /// <summary>
        /// The setter trims the value. RenderMenu joins it to ImagesFolderURL to read the arrow
        /// size, and GetSettingsScript and TransformStructure use the same joined path.
        /// </summary>
        [Category("DorroTia (Appearance)"), DefaultValue(""), Description("Image filename for the Item SubMenu Arrow.\r\nExample:\r\nSubMenuArrow.gif")]
        public string ArrowFileName
        {
            get
            {
                return _ArrowFileName;
            }
            set
            {
                _ArrowFileName = value.Trim();
            }
        }

        [Category("DorroTia (Appearance)"), DefaultValue(""), Description("Image filename for the Item SubMenu Arrow when the SubMenu is opened.\r\nExample:\r\nSubMenuArrowOver.gif")]
        public string ArrowOverFileName
        {
            get
            {
                return _ArrowOverFileName;
            }
            set
            {
                _ArrowOverFileName = value.Trim();
            }
        }

        /// <summary>
        /// When true, RenderMenu makes the page produce its postback script, GetSettingsScript
        /// writes apb=true and TransformStructure adds an AutoPostBack element.
        /// </summary>
        [Category("DorroTia (Behavior)"), DefaultValue(false), Description("Gets or sets whether the control posts back to the server when an Item is clicked.")]
        public bool AutoPostBack { get; set; }

        /// <summary>
        /// Falls back to Page on the first read and keeps that value. Setting it to null makes the
        /// next read take Page again. It is used for script registration and as the object whose
        /// method ServerSideProcedureName names.
        /// </summary>
        [Description("Reference to the base page.")]
        public Page BasePage
        {
            get
            {
                if (_BasePage == null)
                {
                    _BasePage = base.Page;
                }
                return _BasePage;
            }
            set
            {
                _BasePage = value;
            }
        }

        /// <summary>
        /// ExternalFile makes GetClientScript emit nothing, so the page has to include the menu
        /// script itself. When the encoder reports IsCharEncoded, only GeneratedByComponent passes
        /// the ER:0015 check.
        /// </summary>
        [DefaultValue(typeof(ClientScriptSourceValues), "GeneratedByComponent"), Category("DorroTia (Data)"), Description("The source of the menu client-side script code.")]
        public ClientScriptSourceValues ClientScriptSource { get; set; }

        [DefaultValue(""), Category("DorroTia (Behavior)"), Description("Client Side Procedure Name. Called when an Item is clicked.")]
        public string ClientSideProcedureName
        {
            get
            {
                return _ClientSideProcedureName;
            }
            set
            {
                _ClientSideProcedureName = value.Trim();
            }
        }

        /// <summary>
        /// Page means GetStyleBlock emits no style block and the page supplies the classes.
        /// RemoteURL emits the content of CSSFileURL, or the embedded default sheet when that URL
        /// is empty.
        /// </summary>
        [DefaultValue(typeof(CSSSourceValues), "RemoteURL"), Category("DorroTia (Data)"), Description("The location's type of the menu CSS style.")]
        public CSSSourceValues CSSSource { get; set; }

        /// <summary>
        /// Each render overwrites this with the result of DefClsPref. After a render it holds the
        /// prefix actually used, which may be derived from CSSFileURL.
        /// </summary>
        [Category("DorroTia (Data)"), DefaultValue(""), Description("Prefix for CSS style classes.")]
        public string CSSClassesPrefix
        {
            get
            {
                return _CSSClassesPrefix;
            }
            set
            {
                _CSSClassesPrefix = value.Trim();
            }
        }

        [DefaultValue(""), Editor(typeof(XmlUrlEditor), typeof(UITypeEditor)), Category("DorroTia (Data)"), Description("URL for the remote CSS style.\r\nExamples:\r\n~/Styles/CSSFile.CSS (absolute path)\r\n./Styles/CSSFile.CSS (relative path)\r\nhttp://localhost/DorroTia/Styles/CSSFile.CSS (full path)\r\n")]
        public string CSSFileURL
        {
            get
            {
                return _CSSFileURL;
            }
            set
            {
                _CSSFileURL = value.Trim();
            }
        }

        [DefaultValue(ExpandDirectionValues.LeftToRight), Category("DorroTia (Layout)"), Description("The horizontal direction to which submenus expands.")]
        public ExpandDirectionValues ExpandDirection { get; set; }

        [Category("DorroTia (Layout)"), DefaultValue(ExpandDirectionVValues.Downwards), Description("The vertical direction to which submenus expands. It is applied to horizontal menu only.")]
        public ExpandDirectionVValues ExpandDirectionV { get; set; }

        [DefaultValue(""), Editor(typeof(XmlUrlEditor), typeof(UITypeEditor)), Category("DorroTia (Data)"), Description("Folder for all component images (icons, arrows, etc.)\r\nExamples:\r\n~/Images/ (absolute path)\r\n./Images/ (relative path)\r\nhttp://localhost/DorroTia/Images/ (full path)\r\n")]
        public string ImagesFolderURL
        {
            get
            {
                return _ImagesFolderURL;
            }
            set
            {
                _ImagesFolderURL = value.Trim();
                // Appends "/" when the value does not end with one, so "Images" becomes "Images/".
                // For an empty value both sides are -1, so it stays empty.
                if (_ImagesFolderURL.LastIndexOf("/") != _ImagesFolderURL.Length - 1)
                {
                    _ImagesFolderURL += "/";
                }
            }
        }

        [Category("DorroTia (Appearance)"), DefaultValue(false), Description("Enables a deep customization for the hovered Item.")]
        public bool ItemOverCustomization { get; set; }

        /// <summary>
        /// Left and Top reach the transform input as Unit text, for example "100px", through
        /// TransformStructure.
        /// </summary>
        [DefaultValue(typeof(Unit), "0"), Category("DorroTia (Layout)"), Description("Left coordinate in pixels if the Menu is positioned in absolute location.\r\nExample:\r\n100px")]
        public Unit Left
        {
            get
            {
                return _Left;
            }
            set
            {
                _Left = value;
            }
        }

        /// <summary>
        /// Passed to the encoder together with both parser style sheet names when RenderMenu loads
        /// the transform.
        /// </summary>
        [Category("DorroTia (Data)"), DefaultValue("Menu_Lic.xml"), Description("The name of the file that includes component License Key.\r\nExample:\r\nMenu_Lic.xml")]
        public string LicenseFileName
        {
            get
            {
                return _LicenseFileName;
            }
            set
            {
                _LicenseFileName = value.Trim();
            }
        }

        [DefaultValue(OrientationValues.Horizontal), Category("DorroTia (Layout)"), Description("Menu Orientation.")]
        public OrientationValues Orientation { get; set; }

        /// <summary>
        /// GetOutputText handles the value. Empty writes nothing, "Default" gives the generated
        /// comment header, and other text has $ProductName$, $AssemblyVersion$ and $CurrentStatus$
        /// replaced and literal \r\n pairs turned into line breaks. When IsCharEncoded is set, a
        /// non-empty footer raises ER:0015.
        /// </summary>
        [Category("DorroTia (Other)"), DefaultValue(""), Description("The footer for result output DHTML. Use the \"Default\" for standard comment.")]
        public string OutputFooter
        {
            get
            {
                return _OutputFooter;
            }
            set
            {
                _OutputFooter = value;
            }
        }

        /// <summary>
        /// Same handling as OutputFooter. When IsCharEncoded is set, any header other than
        /// "Default" raises ER:0015.
        /// </summary>
        [Category("DorroTia (Other)"), DefaultValue("Default"), Description("The header for result output DHTML. Use the \"Default\" for standard comment.")]
        public string OutputHeader
        {
            get
            {
                return _OutputHeader;
            }
            set
            {
                _OutputHeader = value;
            }
        }

        /// <summary>
        /// GetSettingsScript writes the overlaps only when they differ from -5 and -4. OverlapH of
        /// 0px writes ho=0, while -5px writes nothing.
        /// </summary>
        [DefaultValue(typeof(Unit), "-5"), Category("DorroTia (Layout)"), Description("The amount of horizontal overlap in pixels a SubMenu will have over its parent Menu Item.\r\nExample:\r\n0px")]
        public Unit OverlapH
        {
            get
            {
                return _OverlapH;
            }
            set
            {
                _OverlapH = value;
            }
        }

        [Category("DorroTia (Layout)"), DefaultValue(typeof(Unit), "-4"), Description("The amount of vertical overlap in pixels a SubMenu will have over its parent first level horizontal menu.\r\nExample:\r\n5px")]
        public Unit OverlapV
        {
            get
            {
                return _OverlapV;
            }
            set
            {
                _OverlapV = value;
            }
        }

        /// <summary>
        /// Position and Orientation reach the transform input as member names such as "Static", so
        /// renaming an enum member changes what the style sheet sees.
        /// </summary>
        [DefaultValue(typeof(PositionValues), "Static"), Category("DorroTia (Layout)"), Description("Menu Position.")]
        public PositionValues Position
        {
            get
            {
                return _Position;
            }
            set
            {
                _Position = value;
            }
        }

        /// <summary>
        /// When true, ReadNodes adds an anchor for every item with an href. The anchor text is the
        /// title, or "Link" when there is no title.
        /// </summary>
        [Category("DorroTia (Other)"), DefaultValue(false), Description("Indicates whether the menu renders an additional NOSCRIPT section with links let all search engines index the website properly.")]
        public bool SEOEnabled { get; set; }

        /// <summary>
        /// Names a public method on BasePage. InvokeMethod finds it by reflection during render and
        /// calls it with the request's QueryString as its only argument. A missing method or a
        /// throwing call records ER:0010.
        /// </summary>
        [Category("DorroTia (Behavior)"), Description("Server side procedure name. Called when an Item is clicked before the menu is displayed.")]
        public string ServerSideProcedureName
        {
            get
            {
                return _ServerSideProcedureName;
            }
            set
            {
                _ServerSideProcedureName = value;
            }
        }

        [Category("DorroTia (Appearance)"), DefaultValue(typeof(Color), ""), Description("SubMenu shadow color.")]
        public Color ShadowColor
        {
            get
            {
                return _ShadowColor;
            }
            set
            {
                _ShadowColor = value;
                if (_ShadowColor.IsEmpty)
                {
                    return;
                }
                try
                {
                    // The round trip through a Win32 color keeps only red, green and blue, so the
                    // stored color is opaque. If the conversion throws, the value as assigned is
                    // kept.
                    int rgb = ColorTranslator.ToWin32(_ShadowColor);
                    _ShadowColor = ColorTranslator.FromWin32(rgb);
                }
                catch
                {
                }
            }
        }

        [Category("DorroTia (Appearance)"), DefaultValue(typeof(Unit), "0"), Description("SubMenu shadow depth in pixels (0-20).")]
        public Unit ShadowDepth
        {
            get
            {
                return _ShadowDepth;
            }
            set
            {
                // The Unit's number is parsed as an int, so its unit type is dropped: 4% becomes
                // 4px. A fractional value such as 4.5 makes int.Parse throw. The result is
                // clamped, so 25 becomes 20 and -3 becomes 0.
                int depth = int.Parse(value.Value.ToString());
                if (depth > 20)
                {
                    depth = 20;
                }
                if (depth < 0)
                {
                    depth = 0;
                }
                _ShadowDepth = depth;
            }
        }

        /// <summary>
        /// Writes ssl=true into the settings script. When IsCharEncoded is set, true raises
        /// ER:0015.
        /// </summary>
        [Category("DorroTia (Other)"), DefaultValue(false), Description("Indicates whether the menu works on a SSL secured site.")]
        public bool SSLSecured { get; set; }

        /// <summary>
        /// LoadStructure reads this only when StructureXMLDocument is null. When it is also empty,
        /// the embedded default structure is used.
        /// </summary>
        [DefaultValue(""), Category("DorroTia (Data)"), Editor(typeof(XmlUrlEditor), typeof(UITypeEditor)), Description("URL for the menu structure file.\r\nExamples:\r\n~/StructureFiles/Structure.XML (absolute path)\r\n./StructureFiles/Structure.XML (relative path)\r\nhttp://localhost/DorroTia/StructureFiles/Structure.XML (full path)\r\n")]
        public string StructureFileURL
        {
            get
            {
                return _StructureFileURL;
            }
            set
            {
                _StructureFileURL = value.Trim();
            }
        }

        /// <summary>
        /// Takes priority over StructureFileURL. It is used directly, not copied, so a render adds
        /// attributes and root elements to the caller's document.
        /// </summary>
        [Browsable(false), Description("Structure XML Document.")]
        public XmlDocument StructureXMLDocument { get; set; }

        [Category("DorroTia (Layout)"), DefaultValue(typeof(Unit), "10000"), Description("Specifies the maximum height for SubMenus (100-10000 pixels). A SubMenu automatically becomes scrollable if its height less than the real height of its content. The default value (10000) disables the scrolling feature.")]
        public Unit SubMenusHeight
        {
            get
            {
                return _SubMenusHeight;
            }
            set
            {
                // Parsed like ShadowDepth, then clamped to 100 to 10000, so 50 becomes 100 and
                // 20000 becomes 10000.
                int height = int.Parse(value.Value.ToString());
                if (height > 10000)
                {
                    height = 10000;
                }
                if (height < 100)
                {
                    height = 100;
                }
                _SubMenusHeight = height;
            }
        }

        /// <summary>
        /// SubMenusOpen and SubMenusClose reach the settings script as the strings '1' and '2', for
        /// the first and second enum member.
        /// </summary>
        [Category("DorroTia (Behavior)"), DefaultValue(typeof(SubMenusOpenValues), "OnMouseOver"), Description("Indicates whether the submenus are opened by mouse click or automatically.")]
        public SubMenusOpenValues SubMenusOpen { get; set; }

        [Category("DorroTia (Behavior)"), DefaultValue(typeof(SubMenusCloseValues), "Auto"), Description("Indicates whether all of the submenus are closed by mouse click or automatically.")]
        public SubMenusCloseValues SubMenusClose { get; set; }

        [Category("DorroTia (Layout)"), DefaultValue(typeof(Unit), "0"), Description("Top coordinate in pixels if the Menu is positioned in absolute location.\r\nExample:\r\n100px")]
        public Unit Top
        {
            get
            {
                return _Top;
            }
            set
            {
                _Top = value;
            }
        }

        [DefaultValue(typeof(TransitionEffectValues), "None"), Description("A Transition Effect provides an animated effect to display the SubMenus."), Category("DorroTia (Behavior)")]
        public TransitionEffectValues TransitionEffect { get; set; }

        /// <summary>
        /// Switches three client checks: the form marker block in OnInit, the form check in
        /// GetSharedScript and the script version check in RenderMenu.
        /// </summary>
        [Category("DorroTia (Other)"), DefaultValue(true), Description("Indicates whether the menu generates client-side JavaScript messages which allow developers control the menu status.")]
        public bool WarningsEnabled
        {
            get
            {
                return _WarningsEnabled;
            }
            set
            {
                _WarningsEnabled = value;
            }
        }

        [Category("DorroTia (Layout)"), DefaultValue(200), Description("z-index for the layers which are generated by the Menu component.\r\nExample:\r\n220")]
        public int zIndex
        {
            get
            {
                return _zIndex;
            }
            set
            {
                _zIndex = value;
            }
        }

        /// <summary>
        /// Works out the class prefix that the style block, the settings script and the transform
        /// input all use. For RemoteURL with a CSSFileURL and no prefix, the prefix is the hash of
        /// the URL's GetHashCode text. RemoteURL without a URL forces an empty prefix. A prefix
        /// that starts with a digit gets "s", so "2col" becomes "s2col". A derived hash already
        /// starts with a letter.
        /// </summary>
        private string DefClsPref(string CSSClassesPrefix)
        {
            if (CSSClassesPrefix == null)
            {
                CSSClassesPrefix = "";
            }
            if (CSSSource == CSSSourceValues.RemoteURL && CSSFileURL != "" && CSSClassesPrefix == "")
            {
                CSSClassesPrefix = EncStrHashFrm(CSSFileURL.GetHashCode().ToString());
            }
            if (CSSSource == CSSSourceValues.RemoteURL && CSSFileURL == "")
            {
                CSSClassesPrefix = "";
            }
            if (CSSClassesPrefix != "" && Regex.IsMatch(CSSClassesPrefix, "^[0-9]"))
            {
                CSSClassesPrefix = "s" + CSSClassesPrefix;
            }
            return CSSClassesPrefix;
        }

        /// <summary>
        /// Restores defaults through the property setters, so trimming, the trailing-slash rule and
        /// clamping apply. ClientScriptSource, LicenseFileName, SSLSecured, DebugModeTitle and
        /// ReflectionVector are left unchanged.
        /// </summary>
        public void Reset()
        {
            ArrowFileName = "";
            ArrowOverFileName = "";
            _ArrowWidth = 0;
            _ArrowHeight = 0;
            AutoPostBack = false;
            ClientSideProcedureName = "";
            CSSSource = CSSSourceValues.RemoteURL;
            CSSFileURL = "";
            CSSClassesPrefix = "";
            ExpandDirection = ExpandDirectionValues.LeftToRight;
            ExpandDirectionV = ExpandDirectionVValues.Downwards;
            ImagesFolderURL = "";
            ItemOverCustomization = false;
            Left = int.Parse(def_Left);
            Orientation = OrientationValues.Horizontal;
            OutputHeader = def_OutputHeader;
            OutputFooter = "";
            OverlapH = int.Parse(def_OverlapH);
            OverlapV = int.Parse(def_OverlapV);
            Position = PositionValues.Static;
            ServerSideProcedureName = "";
            ShadowColor = Color.Empty;
            ShadowDepth = int.Parse(def_ShadowDepth);
            StructureFileURL = "";
            StructureXMLDocument = null;
            SubMenusOpen = SubMenusOpenValues.OnMouseOver;
            SubMenusClose = SubMenusCloseValues.Auto;
            Top = int.Parse(def_Top);
            TransitionEffect = TransitionEffectValues.None;
            zIndex = def_zIndex;
            SubMenusHeight = int.Parse(def_SubMenusHeight);
            SEOEnabled = false;
            WarningsEnabled = true;
        }

        /// <summary>
        /// Page-driven rendering. Any exception from RenderMenu becomes ER:0013 with its message,
        /// and the message box is written instead. Unlike the public Render, it keeps a user-set
        /// prefix under RemoteURL.
        /// </summary>
        protected override void Render(HtmlTextWriter output)
        {
            string buffer = "";
            try
            {
                buffer = RenderMenu();
            }
            catch (Exception ex)
            {
                myMessagesHeap.Add("ER:0013", ex.Message);
                buffer = DrawMessageBox();
            }
            output.Write(buffer);
        }

        /// <summary>
        /// Returns the markup as a string. Under RemoteURL it first clears a user-set prefix, so
        /// DefClsPref derives the prefix from CSSFileURL, or leaves it empty when there is no URL.
        /// </summary>
        public string Render()
        {
            string buffer = "";
            try
            {
                if (CSSClassesPrefix != "" && CSSSource == CSSSourceValues.RemoteURL)
                {
                    CSSClassesPrefix = "";
                }
                buffer = RenderMenu();
            }
            catch (Exception ex)
            {
                myMessagesHeap.Add("ER:0013", ex.Message);
                buffer = DrawMessageBox();
            }
            return buffer;
        }

        /// <summary>
        /// One render pass, in order: constructor failure check, design mode, paths, parser style
        /// sheet, ids, shared script, arrow sizes, style block, markup, server procedure, then
        /// message or output checks and script registration. Each stage that finds a problem
        /// returns the message box, except that arrow and server-procedure problems only add
        /// messages for the check after them.
        /// </summary>
        private string RenderMenu()
        {
            string buffer = "";
            // ER:1004 comes from the constructor. It has to be checked before ClearCollection,
            // which would erase it.
            if (myMessagesHeap.Exists("ER:1004"))
            {
                return DrawMessageBox();
            }
            myMessagesHeap.ClearCollection();
            if (IsDesignMode())
            {
                myMessagesHeap.Add("INF:0001");
                return DrawMessageBox();
            }

            // For an application at "/shop", "~/Images/" later becomes "/shop/Images/". At the
            // site root "/" becomes "", so the same path becomes "/Images/" rather than
            // "//Images/".
            _ApplicationPath = HttpContext.Current.Request.ApplicationPath;
            if (_ApplicationPath == "/")
            {
                _ApplicationPath = "";
            }
            FindBinPath();
            if (myMessagesHeap.Count > 0)
            {
                return DrawMessageBox();
            }
            try
            {
                myCharEncoder.ResourceFileDir = _BinPath;
                // The encoder returns the parser style sheet text. The main template read in the
                // constructor is put in place of its "$MainTemplate$" marker before parsing.
                // Failure here records ER:1002.
                _MenuDataParser.LoadXml(myCharEncoder.GetTxtResource("MenuDataParser.xsl", "MenuDataParserTrial.xsl", LicenseFileName).Replace("$MainTemplate$", MenuDataParserMainTemplate));
            }
            catch
            {
                myMessagesHeap.Add("ER:1002");
                return DrawMessageBox();
            }
            if (myMessagesHeap.Count <= 0)
            {
                // Clears the three recorded submenu ids before ReadNodes fills them again, so ids
                // from a previous render do not carry over.
                BeginAgain();
                MenuID = UniqueID;
                if (MenuID == null || MenuID == "")
                {
                    myMessagesHeap.Add("ER:0012");
                    return DrawMessageBox();
                }
                if (BasePage == null)
                {
                    myMessagesHeap.Add("ER:0014");
                    return DrawMessageBox();
                }
                try
                {
                    MenuIDCRC = EncStrHashFrm(MenuID);
                }
                catch
                {
                    myMessagesHeap.Add("ER:1015");
                    return DrawMessageBox();
                }
                // The derived prefix is written back to the property, and everything that follows
                // reads it from there.
                CSSClassesPrefix = DefClsPref(CSSClassesPrefix);
                try
                {
                    // The shared script comes first in the output, before the style block and the
                    // markup.
                    buffer += GetSharedScript();
                }
                catch
                {
                    myMessagesHeap.Add("ER:1005");
                    return DrawMessageBox();
                }
                // With ArrowFileName set, its size is read and ArrowOverFileName is only checked
                // for existence. With only ArrowOverFileName set, its size is used. Failures add
                // ER:0008 with the URL as configured, still containing "~", and rendering goes on
                // to the message check.
                if (ArrowFileName != "")
                {
                    try
                    {
                        ReadArrowSize(ImagesFolderURL.Replace("~", _ApplicationPath) + ArrowFileName);
                    }
                    catch
                    {
                        myMessagesHeap.Add("ER:0008", ImagesFolderURL + ArrowFileName);
                    }
                    if (ArrowOverFileName != "" && !ImageExists(ImagesFolderURL.Replace("~", _ApplicationPath) + ArrowOverFileName))
                    {
                        myMessagesHeap.Add("ER:0008", ImagesFolderURL + ArrowOverFileName);
                    }
                }
                else if (ArrowOverFileName != "")
                {
                    try
                    {
                        ReadArrowSize(ImagesFolderURL.Replace("~", _ApplicationPath) + ArrowOverFileName);
                    }
                    catch
                    {
                        myMessagesHeap.Add("ER:0008", ImagesFolderURL + ArrowOverFileName);
                    }
                }
                // With no arrow files the size is reset to 0, so a size from an earlier render of
                // this instance is not reused.
                if (ArrowFileName == "" && ArrowOverFileName == "" && !IsDesignMode())
                {
                    _ArrowWidth = 0;
                    _ArrowHeight = 0;
                }
                buffer += GetStyleBlock();

                // The transform output has to contain the 17-character marker after at least one
                // character. The part before it is written inline, and the part after it follows
                // the placeholder div in the startup script. For "ABC" + marker + "DEF", "ABC" is
                // inline and the startup script is the div plus "DEF". If the marker is missing or
                // at position 0, only the div is registered.
                string markup = GetMenuMarkup();
                string marker = "XXXXXXXXXXXXXXXXX";
                int markerAt = markup.IndexOf(marker);
                string inlinePart = "";
                string placeholder = "<div id=\"" + MenuIDCRC + "ifc\"></div>";
                string startupScript = placeholder;
                if (markerAt > 0)
                {
                    inlinePart = markup.Substring(0, markerAt);
                    startupScript = placeholder + markup.Substring(markerAt + marker.Length);
                }
                if (SEOEnabled && _noscript != "")
                {
                    buffer = buffer + "<noscript><div>" + _noscript + "</div></noscript>";
                }
                // The server procedure runs after the markup has been built, so property changes
                // it makes do not affect this render's output.
                if (ServerSideProcedureName != "" && BasePage != null)
                {
                    object[] parameters = new object[] { HttpContext.Current.Request.QueryString };
                    try
                    {
                        InvokeMethod(BasePage, ServerSideProcedureName, parameters);
                    }
                    catch
                    {
                        myMessagesHeap.Add("ER:0010", ServerSideProcedureName);
                    }
                }
                // With messages, the box is appended after the shared script and style block
                // already in the buffer. The inline markup and the startup script are then not
                // emitted.
                if (myMessagesHeap.Count > 0)
                {
                    buffer += DrawMessageBox();
                }
                else
                {
                    // Under the encoder's IsCharEncoded flag, ClientScriptSource, CSSSource,
                    // OutputHeader, OutputFooter and SSLSecured must keep their defaults. The
                    // first one that differs replaces the whole output with ER:0015 naming that
                    // property.
                    if (myCharEncoder.IsCharEncoded)
                    {
                        if (ClientScriptSource != ClientScriptSourceValues.GeneratedByComponent)
                        {
                            myMessagesHeap.Add("ER:0015", "&quot;ClientScriptSource&quot;");
                            return DrawMessageBox();
                        }
                        if (CSSSource != CSSSourceValues.RemoteURL)
                        {
                            myMessagesHeap.Add("ER:0015", "&quot;CSSSource&quot;");
                            return DrawMessageBox();
                        }
                        if (OutputHeader != def_OutputHeader)
                        {
                            myMessagesHeap.Add("ER:0015", "&quot;OutputHeader&quot;");
                            return DrawMessageBox();
                        }
                        if (OutputFooter != "")
                        {
                            myMessagesHeap.Add("ER:0015", "&quot;OutputFooter&quot;");
                            return DrawMessageBox();
                        }
                        if (SSLSecured)
                        {
                            myMessagesHeap.Add("ER:0015", "&quot;SSLSecured&quot;");
                            return DrawMessageBox();
                        }
                    }
                    buffer += inlinePart;
                    // The key includes MenuIDCRC, so each menu on a page registers its own startup
                    // script, and a second render for the same id adds nothing.
                    if (!BasePage.IsStartupScriptRegistered(MenuIDCRC + "_SbLvl"))
                    {
                        BasePage.RegisterStartupScript(MenuIDCRC + "_SbLvl", startupScript);
                    }
                    if (WarningsEnabled)
                    {
                        // GetVersionText gives text such as "2.5 (310)". The script warns when
                        // dm.Version is set and differs from "Version 2.5 (310)", and gives
                        // another warning when reading it throws. It is registered once per page.
                        string version = GetVersionText();
                        string script = "\r\n<script type=\"text/javascript\">\r\n<!--\r\nfunction chjsfrmotp(){\r\ntry{\r\nvar ver=dm.Version;\r\nif(ver!=''&&ver!=null&&ver!=undefined&&ver!='Version " + version + "'){\r\nalert('Warning! DorroTia has not started properly! \\r\\nPlease use the JS file for DorroTia " + version + " \\r\\n(It can be downloaded from the www.vendor.example)');\r\n}\r\n}catch(e){alert('Warning! DorroTia has not started properly! \\r\\nPlease check the menu\\'s JS file is linked correctly to the page.');}\r\n};chjsfrmotp();\r\n-->\r\n</script>";
                        if (!BasePage.IsStartupScriptRegistered("chjsfrmotp"))
                        {
                            BasePage.RegisterStartupScript("chjsfrmotp", script);
                        }
                    }
                }
                if (AutoPostBack)
                {
                    // Called only so that the page emits its postback script. The returned
                    // reference is not used.
                    Page.GetPostBackClientEvent(this, "");
                }
            }
            // Header and footer wrap the normal output and the box appended in the message branch.
            // The early returns above skip them.
            buffer = "\r\n" + GetOutputText(OutputHeader) + "\r\n" + buffer;
            buffer = buffer + "\r\n" + GetOutputText(OutputFooter) + "\r\n";
            return buffer;
        }

        /// <summary>
        /// WarningsEnabled is read here during Init, so changing it later in the request does not
        /// add or remove this block.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            // This block defines phf. The form check in GetSharedScript reads it to tell whether the
            // page has a server-side form.
            if (WarningsEnabled && !BasePage.IsClientScriptBlockRegistered("ScToChFrm"))
            {
                string script = "\r\n<script type=\"text/javascript\">\r\n<!--\r\n" + "var phf=new phfc()\r\n" + "function phfc(){this.frm=true;};\r\n" + "-->\r\n</script>";
                Page.RegisterClientScriptBlock("ScToChFrm", script);
            }
        }

        /// <summary>
        /// Emits the menu script only for the first menu on a page. It registers a marker block
        /// under REG_KEY, and later menus see that key and skip the script. The script itself goes
        /// into this control's buffer, not into the registered block. Failures in the registration
        /// calls are ignored.
        /// </summary>
        private string GetSharedScript()
        {
            string script = "";
            string key = "REG_KEY";
            string marker = "<!--REG_SCRIPT-->";
            bool registered = false;
            try
            {
                registered = BasePage.IsClientScriptBlockRegistered(key);
            }
            catch
            {
            }
            if (!registered)
            {
                script += GetClientScript();
                try
                {
                    BasePage.RegisterClientScriptBlock(key, marker);
                }
                catch
                {
                }
                if (WarningsEnabled)
                {
                    string formCheck = "\r\n<script type=\"text/javascript\">\r\n<!--\r\n" + "function chfrmotp(){\r\n" + "\tvar msg='';\r\n" + "\tvar msgt='Warning! DorroTia has not started properly! \\r\\nPlease check that your ASPX page has a server-side \\r\\nform tag (<form runat=\"server\">).';\r\n" + "\ttry{if(phf.frm!=true)msg=msgt;}\r\n" + "\tcatch(e){msg=msgt;}\r\n" + "\tif(msg!='')alert(msg);\r\n" + "};chfrmotp();\r\n" + "-->\r\n</script>";
                    script += formCheck;
                }
            }
            return script;
        }

        /// <summary>
        /// Returns the style block for RemoteURL, or "" for Page. When the text cannot be read, the
        /// message is recorded and an unwrapped empty string is returned. A cleaning failure
        /// records ER:1006 but still wraps whatever text is left.
        /// </summary>
        private string GetStyleBlock()
        {
            string css = "";
            if (CSSSource == CSSSourceValues.Page)
            {
                return "";
            }
            if (CSSSource == CSSSourceValues.RemoteURL)
            {
                if (CSSFileURL == "")
                {
                    try
                    {
                        myResource.ResourceName = _DefaultCSSFileName;
                        css = myResource.GetTxtResource();
                    }
                    catch
                    {
                        myMessagesHeap.Add("ER:1014");
                        return css;
                    }
                }
                if (CSSFileURL != "")
                {
                    try
                    {
                        css = ReadText(CSSFileURL);
                    }
                    catch
                    {
                        myMessagesHeap.Add("ER:0005", CSSFileURL);
                        return css;
                    }
                }
            }
            try
            {
                // CleanCss has to run before AddClassPrefix. It replaces the root marker and
                // removes tabs, and AddClassPrefix then normalises the lines before adding the
                // prefix.
                CleanCss(ref css);
                AddClassPrefix(ref css);
            }
            catch
            {
                myMessagesHeap.Add("ER:1006");
            }
            WrapInStyleTag(ref css);
            return css;
        }

        private void AddClassPrefix(ref string css)
        {
            css = Regex.Replace(css, @"(/\*)([^/]|([^\*]/))*\*/", "");
            // A CR followed by any whitespace and then an LF becomes a single CRLF, so
            // "\r\n\r\n\r\n" collapses to "\r\n". Text with bare LF endings is left as it is.
            css = Regex.Replace(css, "\r[\\s]*\n", "\r\n");
            css = Regex.Replace(css, "\t", " ");
            css = Regex.Replace(css, @"(\r\n[ ]*)", "\r\n");
            if (CSSClassesPrefix != "")
            {
                // The prefix goes onto every class selector that begins a line (the first line
                // too, with either line ending), once leading spaces have been removed. For
                // example, with prefix "x", ".item {" becomes ".xitem {". The class names used in
                // the markup have to carry the same prefix.
                css = Regex.Replace(css, @"(^|\n)\.", "$1." + CSSClassesPrefix);
            }
        }

        /// <summary>
        /// Works on the raw sheet text from GetStyleBlock. It removes comments and blank lines
        /// first, then tabs, then replaces "~".
        /// </summary>
        private void CleanCss(ref string css)
        {
            css = Regex.Replace(css, @"(/\*)([^/]|([^\*]/))*\*/", "");
            // With an application at root, "url(~/img/a.gif)" becomes "url(/img/a.gif)" once "~"
            // is replaced below.
            css = Regex.Replace(css, "\r[\\s]*\n", "\r\n");
            css = Regex.Replace(css, @"\t", "");
            // "~" in the CSS, for example in image URLs, becomes the application path. This runs
            // before AddClassPrefix, which depends on the tabs already being gone.
            css = Regex.Replace(css, @"~", _ApplicationPath);
        }

        private void WrapInStyleTag(ref string css)
        {
            css = "\r\n<style type=\"text/css\">\r\n" + css + "\r\n</style>\r\n";
        }

        /// <summary>
        /// Returns the embedded menu script wrapped in a script element, or "" for ExternalFile.
        /// GetSharedScript still registers REG_KEY in the ExternalFile case.
        /// </summary>
        private string GetClientScript()
        {
            string script = "";
            if (ClientScriptSource == ClientScriptSourceValues.ExternalFile)
            {
                return script;
            }
            myResource.ResourceName = _JSFile;
            script += myResource.GetTxtResource();
            WrapInScriptTag(ref script);
            return script;
        }

        private void WrapInScriptTag(ref string script)
        {
            // Places the code inside an HTML comment within a script element. The same wrapper is
            // used for the shared script and for the settings script.
            script = "\r\n<script type=\"text/javascript\">\r\n<!--\r\n" + script + "\r\n-->\r\n</script>\r\n";
        }

        /// <summary>
        /// Builds a client constructor and an instance of it, both named after MenuIDCRC, with one
        /// property per setting. For a hash of "a1F3" it writes "var a1F3L = new a1F3LCn()" and,
        /// for a horizontal menu, "this.a1F3o=1;". Values are inserted into single-quoted script
        /// strings exactly as they are.
        /// </summary>
        private string GetSettingsScript()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("var " + MenuIDCRC + "L = new " + MenuIDCRC + "LCn()\r\n");
            builder.Append("function " + MenuIDCRC + "LCn()\r\n");
            builder.Append("{\r\n");
            builder.Append("this." + MenuIDCRC + "uid='" + MenuID + "';\r\n");
            builder.Append("this." + MenuIDCRC + "ccp='" + CSSClassesPrefix + "';\r\n");
            switch (Orientation)
            {
                case OrientationValues.Horizontal:
                    builder.Append("this." + MenuIDCRC + "o=1;\r\n");
                    break;

                case OrientationValues.Vertical:
                    builder.Append("this." + MenuIDCRC + "o=2;\r\n");
                    break;
            }
            switch (ExpandDirection)
            {
                case ExpandDirectionValues.LeftToRight:
                    builder.Append("this." + MenuIDCRC + "ed=1;\r\n");
                    break;

                case ExpandDirectionValues.RightToLeft:
                    builder.Append("this." + MenuIDCRC + "ed=2;\r\n");
                    break;
            }
            // edv=1 is written only for a horizontal menu that opens upwards. Every other case
            // writes nothing.
            if (Orientation == OrientationValues.Horizontal && ExpandDirectionV == ExpandDirectionVValues.Upwards)
            {
                builder.Append("this." + MenuIDCRC + "edv=1;\r\n");
            }
            // With no arrow files the client gets a black and a white "&gt;" span. With only
            // ArrowOverFileName set, that file becomes the normal arrow and no over arrow is
            // written.
            if (ArrowFileName == "" && ArrowOverFileName == "")
            {
                builder.Append("this." + MenuIDCRC + "a='<span style=\"color:black;\">&gt;</span>';\r\n");
                builder.Append("this." + MenuIDCRC + "ao='<span style=\"color:white;\">&gt;</span>';\r\n");
            }
            else if (ArrowFileName != "")
            {
                builder.Append("this." + MenuIDCRC + "a='" + ImagesFolderURL.Replace("~", _ApplicationPath) + ArrowFileName + "';\r\n");
                if (ArrowOverFileName != "")
                {
                    builder.Append("this." + MenuIDCRC + "ao='" + ImagesFolderURL.Replace("~", _ApplicationPath) + ArrowOverFileName + "';\r\n");
                }
            }
            else if (ArrowOverFileName != "")
            {
                builder.Append("this." + MenuIDCRC + "a='" + ImagesFolderURL.Replace("~", _ApplicationPath) + ArrowOverFileName + "';\r\n");
            }
            // Each case holds an opening filter call without its end. The shared "duration=0.2);"
            // below closes it.
            string filters = "";
            switch (TransitionEffect)
            {
                case TransitionEffectValues.None:
                    break;

                case TransitionEffectValues.Barn:
                    filters = "progid:DXImageTransform.Microsoft.Barn(motion=out,orientation=horizontal,";
                    break;

                case TransitionEffectValues.Blinds:
                    filters = "progid:DXImageTransform.Microsoft.Blinds(Bands=10,direction=right,";
                    break;

                case TransitionEffectValues.Checkerboard:
                    filters = "progid:DXImageTransform.Microsoft.Checkerboard(direction=right,SquaresX=10,SquaresY=10,";
                    break;

                case TransitionEffectValues.Fade:
                    filters = "progid:DXImageTransform.Microsoft.Fade(";
                    break;

                case TransitionEffectValues.GradientWipe:
                    filters = "progid:DXImageTransform.Microsoft.GradientWipe(GradientSize=0.50,wipestyle=0,motion=forward,";
                    break;

                case TransitionEffectValues.Inset:
                    filters = "progid:DXImageTransform.Microsoft.Inset(";
                    break;

                case TransitionEffectValues.Iris:
                    filters = "progid:DXImageTransform.Microsoft.Iris(irisstyle=STAR,motion=out,";
                    break;

                case TransitionEffectValues.Pixelate:
                    filters = "progid:DXImageTransform.Microsoft.Pixelate(MaxSquare=5,";
                    break;

                case TransitionEffectValues.RadialWipe:
                    filters = "progid:DXImageTransform.Microsoft.RadialWipe(wipestyle=CLOCK,";
                    break;

                case TransitionEffectValues.RandomBars:
                    filters = "progid:DXImageTransform.Microsoft.RandomBars(orientation=horizontal,";
                    break;

                case TransitionEffectValues.RandomDissolve:
                    filters = "progid:DXImageTransform.Microsoft.RandomDissolve(";
                    break;

                case TransitionEffectValues.Slide:
                    filters = "progid:DXImageTransform.Microsoft.Slide(slidestyle=HIDE,Bands=50,";
                    break;

                case TransitionEffectValues.Spiral:
                    filters = "progid:DXImageTransform.Microsoft.Spiral(GridSizeX=8,GridSizeY=8,";
                    break;

                case TransitionEffectValues.Stretch:
                    filters = "progid:DXImageTransform.Microsoft.Stretch(stretchstyle=SPIN,";
                    break;

                case TransitionEffectValues.Strips:
                    filters = "progid:DXImageTransform.Microsoft.Strips(motion=rightdown,";
                    break;

                case TransitionEffectValues.Wheel:
                    filters = "progid:DXImageTransform.Microsoft.Wheel(spokes=10,";
                    break;

                case TransitionEffectValues.Zigzag:
                    filters = "progid:DXImageTransform.Microsoft.Zigzag(GridSizeX=16,GridSizeY=16,";
                    break;
            }
            // For Fade the result is "progid:DXImageTransform.Microsoft.Fade(duration=0.2);".
            if (filters != "")
            {
                filters = filters + "duration=0.2);";
            }
            // With a shadow color set and depth 4, "
            // progid:DXImageTransform.Microsoft.Shadow(direction=135,color=...,strength=4);" is
            // appended, with the color in HTML form. A shadow alone, without a transition, also
            // produces tr.
            if (ShadowColor != Color.Empty)
            {
                if (ShadowDepth.Value > 0.0)
                {
                    filters = filters + " progid:DXImageTransform.Microsoft.Shadow(direction=135,color=" + ColorTranslator.ToHtml(ShadowColor) + ",strength=" + ShadowDepth.Value.ToString() + ");";
                }
            }
            if (filters != "")
            {
                builder.Append("this." + MenuIDCRC + "tr='" + filters + "';\r\n");
            }
            if (ClientSideProcedureName != "")
            {
                builder.Append("this." + MenuIDCRC + "csp='" + ClientSideProcedureName + "';\r\n");
            }
            if (OverlapH.Value != int.Parse(def_OverlapH))
            {
                builder.Append("this." + MenuIDCRC + "ho=" + OverlapH.Value.ToString() + ";\r\n");
            }
            if (OverlapV.Value != int.Parse(def_OverlapV))
            {
                builder.Append("this." + MenuIDCRC + "vo=" + OverlapV.Value.ToString() + ";\r\n");
            }
            if (AutoPostBack)
            {
                builder.Append("this." + MenuIDCRC + "apb=true;\r\n");
            }
            if (ItemOverCustomization)
            {
                builder.Append("this." + MenuIDCRC + "ioc=true;\r\n");
            }
            // The client gets zIndex minus one, so 200 becomes zi=199.
            builder.Append("this." + MenuIDCRC + "zi=" + (zIndex - 1).ToString() + ";\r\n");
            if (SubMenusOpen == SubMenusOpenValues.OnMouseOver)
            {
                builder.Append("this." + MenuIDCRC + "smo='1';\r\n");
            }
            if (SubMenusOpen == SubMenusOpenValues.OnMouseClick)
            {
                builder.Append("this." + MenuIDCRC + "smo='2';\r\n");
            }
            if (SubMenusClose == SubMenusCloseValues.Auto)
            {
                builder.Append("this." + MenuIDCRC + "smc='1';\r\n");
            }
            if (SubMenusClose == SubMenusCloseValues.OnMouseClick)
            {
                builder.Append("this." + MenuIDCRC + "smc='2';\r\n");
            }
            // For item "7" with tooltip "Help", this writes "this.a1F3_7ttt='Help';" when the hash
            // is "a1F3". An item with only imageOver "o.gif" writes iou=';o.gif'.
            IDictionaryEnumerator enumerator = tooltipColl.GetEnumerator();
            while (enumerator.MoveNext())
            {
                builder.Append("this." + MenuIDCRC + "_" + enumerator.Key + "ttt='" + enumerator.Value + "';\r\n");
            }
            enumerator = imagesAllColl.GetEnumerator();
            while (enumerator.MoveNext())
            {
                builder.Append("this." + MenuIDCRC + "_" + enumerator.Key + "iou='" + enumerator.Value + "';\r\n");
            }
            if (SSLSecured)
            {
                builder.Append("this." + MenuIDCRC + "ssl=true;\r\n");
            }
            builder.Append("}\r\n");
            string script = builder.ToString();
            WrapInScriptTag(ref script);
            return script;
        }

        /// <summary>
        /// Loads the structure and, only if that produced no message, walks it and builds the
        /// settings script followed by the markup. Under IsCharEncoded the markup comes from
        /// TakeStyles, otherwise from one transform of the whole structure.
        /// </summary>
        private string GetMenuMarkup()
        {
            string str = "";
            LoadStructure();
            if (myMessagesHeap.Count <= 0)
            {
                // ReadStructure fills the collections that GetSettingsScript reads, so it has to run
                // first.
                ReadStructure();
                str += GetSettingsScript();
                if (myCharEncoder.IsCharEncoded)
                {
                    str += TakeStyles();
                }
                else
                {
                    str += TransformStructure(ref _XmlMenuData);
                }
            }
            return str;
        }

        /// <summary>
        /// Appends the control's settings as child elements of the root of the given document, then
        /// runs the parser style sheet over it and strips any XML declaration from the result. The
        /// document is changed in place, so each call on the same document adds another set of
        /// elements. Any exception records ER:1008 and returns "".
        /// </summary>
        private string TransformStructure(ref XmlDocument XmlDoc)
        {
            string xml = "";
            try
            {
                XmlNode documentElement = XmlDoc.DocumentElement;
                XmlElement newChild = XmlDoc.CreateElement("ID");
                newChild.InnerText = MenuID;
                documentElement.AppendChild(newChild);
                newChild = XmlDoc.CreateElement("IDCRC");
                newChild.InnerText = MenuIDCRC;
                documentElement.AppendChild(newChild);
                newChild = XmlDoc.CreateElement("Orientation");
                newChild.InnerText = Orientation.ToString();
                documentElement.AppendChild(newChild);
                newChild = XmlDoc.CreateElement("ImagesFolderURL");
                // An empty folder is written as empty. Otherwise "~" becomes the application path,
                // as for every other URL.
                if (ImagesFolderURL == "")
                {
                    newChild.InnerText = "";
                }
                else
                {
                    newChild.InnerText = ImagesFolderURL.Replace("~", _ApplicationPath);
                }
                documentElement.AppendChild(newChild);
                string arrowFile = "";
                if (ArrowFileName != "")
                {
                    arrowFile = ArrowFileName;
                }
                else if (ArrowOverFileName != "")
                {
                    arrowFile = ArrowOverFileName;
                }
                newChild = XmlDoc.CreateElement("SubMenuArrow");
                if (arrowFile != "")
                {
                    // The arrow size comes from ReadArrowSize. It is 0 by 0 if no arrow file was
                    // set. The alt text is empty.
                    newChild.InnerText = "<img src=\"" + ImagesFolderURL.Replace("~", _ApplicationPath) + arrowFile + "\" width=\"" + _ArrowWidth + "\" height=\"" + _ArrowHeight + "\" alt=\"\" />";
                }
                else
                {
                    newChild.InnerText = "<span style=\"color:black;\">&gt;</span>";
                }
                documentElement.AppendChild(newChild);
                if (AutoPostBack)
                {
                    newChild = XmlDoc.CreateElement("AutoPostBack");
                    newChild.InnerText = "true";
                    documentElement.AppendChild(newChild);
                }
                newChild = XmlDoc.CreateElement("ApplicationPath");
                newChild.InnerText = _ApplicationPath;
                documentElement.AppendChild(newChild);
                newChild = XmlDoc.CreateElement("zIndex");
                newChild.InnerText = zIndex.ToString();
                documentElement.AppendChild(newChild);
                newChild = XmlDoc.CreateElement("Position");
                newChild.InnerText = Position.ToString();
                documentElement.AppendChild(newChild);
                newChild = XmlDoc.CreateElement("Left");
                newChild.InnerText = Left.ToString();
                documentElement.AppendChild(newChild);
                newChild = XmlDoc.CreateElement("Top");
                newChild.InnerText = Top.ToString();
                documentElement.AppendChild(newChild);
                newChild = XmlDoc.CreateElement("CSSClassesPrefix");
                newChild.InnerText = CSSClassesPrefix;
                documentElement.AppendChild(newChild);
                newChild = XmlDoc.CreateElement("SubMenusHeight");
                newChild.InnerText = SubMenusHeight.Value.ToString();
                documentElement.AppendChild(newChild);
                // ApplyStylesheet records its own ER:1007 and returns "" on failure, so that case
                // does not reach the catch below.
                xml = ApplyStylesheet(XmlDoc, _MenuDataParser);
                xml = Regex.Replace(xml, "<\\?xml[^>]*>", "");
            }
            catch
            {
                myMessagesHeap.Add("ER:1008");
            }
            return xml;
        }

        /// <summary>
        /// Source order is StructureXMLDocument, then StructureFileURL, then the embedded default.
        /// Only text read from StructureFileURL goes through CleanStructureXml. Each failure
        /// records its own message, and GetMenuMarkup stops when any is present.
        /// </summary>
        private void LoadStructure()
        {
            string xml = "";
            if (StructureXMLDocument != null)
            {
                // The caller's document becomes the working structure itself. A document with no
                // child nodes records ER:0002.
                _XmlMenuData = StructureXMLDocument;
                if (!_XmlMenuData.HasChildNodes)
                {
                    myMessagesHeap.Add("ER:0002");
                }
            }
            else
            {
                if (StructureFileURL != "")
                {
                    try
                    {
                        xml = ReadText(StructureFileURL);
                    }
                    catch
                    {
                        myMessagesHeap.Add("ER:0006", StructureFileURL);
                        return;
                    }
                    // Cleaning has to happen before LoadXml, because a bare "&" in a link would
                    // make parsing fail with ER:0001.
                    CleanStructureXml(ref xml);
                    try
                    {
                        _XmlMenuData.LoadXml(xml);
                    }
                    catch
                    {
                        myMessagesHeap.Add("ER:0001", StructureFileURL);
                    }
                    return;
                }
                myResource.ResourceName = "MenuDataDefault.xml";
                try
                {
                    _XmlMenuData.LoadXml(myResource.GetTxtResource());
                }
                catch
                {
                    myMessagesHeap.Add("ER:1001");
                }
            }
        }

        /// <summary>
        /// Prepares structure text for parsing. It trims it, removes &lt;!-- --&gt; comments, and
        /// deletes every CRLF and tab so that no whitespace-only text nodes appear between
        /// elements. CRLFs inside attribute values and text are removed as well.
        /// </summary>
        private void CleanStructureXml(ref string xml)
        {
            xml = xml.Trim();
            // A ">" inside a comment is allowed as long as it does not follow "-", because the
            // comment only ends at "-->".
            xml = Regex.Replace(xml, "(<!--)([^>]|([^-]>))*-->", "");
            xml = Regex.Replace(xml, "\r[\\s]*\n", "\r\n");
            xml = Regex.Replace(xml, "\r\n", "");
            xml = Regex.Replace(xml, "\t", "");
            // Every bare "&" is escaped, so a bare "&" in a link becomes valid XML. An existing
            // entity such as "&amp;" or "&lt;" stays as it is, so HTML in a title stays HTML.
            xml = Regex.Replace(xml, "&(?!(amp|lt|gt|quot|apos|#[0-9]+|#x[0-9a-fA-F]+);)", "&amp;");
        }

        /// <summary>
        /// Walks the whole structure from the root's children at level 1. Any exception during the
        /// walk, including a duplicate id key, records ER:1003.
        /// </summary>
        private void ReadStructure()
        {
            try
            {
                // The lists are created anew on each pass so that values from an earlier render do
                // not carry over. GetSettingsScript expects tooltipColl and imagesAllColl to be set,
                // so it has to run after this.
                iconWidthColl = new SortedList();
                iconHeightColl = new SortedList();
                imageWidthColl = new SortedList();
                imageHeightColl = new SortedList();
                imageSepWidthColl = new SortedList();
                imageSepHeightColl = new SortedList();
                tooltipColl = new SortedList();
                imagesAllColl = new SortedList();
                _noscript = "";
                XmlNodeList childNodes = _XmlMenuData.DocumentElement.ChildNodes;
                ReadNodes(childNodes, 1);
            }
            catch
            {
                myMessagesHeap.Add("ER:1003");
            }
        }

        /// <summary>
        /// Depth-first walk in document order. The level rises by one for the children of every
        /// node, not only items, so an item nested directly in an item at level 1 is at level 2.
        /// Each item gets an id, inherits missing sizes, may be recorded by SqueezeData, and adds
        /// its tooltip, images and SEO link.
        /// </summary>
        private void ReadNodes(XmlNodeList nodes, int level)
        {
            foreach (XmlNode node in nodes)
            {
                XmlNode currentNode = node;
                if (currentNode.Name == "item")
                {
                    XmlAttribute idAttribute = (XmlAttribute)currentNode.Attributes.GetNamedItem("id");
                    if (idAttribute == null)
                    {
                        idAttribute = _XmlMenuData.CreateAttribute("id");
                        idAttribute.Value = ItemID.ToString();
                        currentNode.Attributes.Append(idAttribute);
                    }
                    // The counter goes up for every item, even one that already has an id.
                    // Generated ids therefore follow the item's position in document order,
                    // starting from 1 for this control instance. An explicit id can clash with a
                    // generated one. SortedList.Add then throws on the duplicate key, and ReadStructure
                    // reports ER:1003.
                    ItemID++;
                    string itemId = currentNode.Attributes.GetNamedItem("id").Value;
                    // Sizes are resolved before the item's own children are visited, so a child's
                    // lookup sees the value this item just recorded.
                    InheritSize("iconWidth", ref currentNode, ref iconWidthColl, ref level);
                    InheritSize("iconHeight", ref currentNode, ref iconHeightColl, ref level);
                    InheritSize("imageWidth", ref currentNode, ref imageWidthColl, ref level);
                    InheritSize("imageHeight", ref currentNode, ref imageHeightColl, ref level);
                    // SqueezeData runs for every item, in the same pre-order, so a parent's id is
                    // recorded before any of its descendants.
                    SqueezeData(itemId, ref currentNode);
                    string tooltip = "";
                    XmlNode tooltipAttribute = currentNode.Attributes.GetNamedItem("tooltip");
                    if (tooltipAttribute != null)
                    {
                        tooltip = tooltipAttribute.Value;
                        if (tooltip != "" && tooltip != null)
                        {
                            // "[" and "]" become "<" and ">", and a doubled bracket then turns
                            // back into a literal one. "[b]Hi[/b]" becomes "<b>Hi</b>", and
                            // "[[x]]" becomes "<<x>>" and then "[x]".
                            tooltip = Regex.Replace(tooltip, @"\[", "<");
                            tooltip = Regex.Replace(tooltip, "<<", "[");
                            tooltip = Regex.Replace(tooltip, @"\]", ">");
                            tooltip = Regex.Replace(tooltip, ">>", "]");
                            tooltipColl.Add(itemId, tooltip);
                        }
                    }
                    string images = "";
                    string imageOver = "";
                    string image = "";
                    XmlNode imageAttribute = currentNode.Attributes.GetNamedItem("image");
                    if (imageAttribute != null)
                    {
                        image = imageAttribute.Value;
                        if (image != "" && image != null)
                        {
                            images = images + image;
                        }
                    }
                    // The separator is always added, so "a.gif" with no imageOver becomes
                    // "a.gif;", and an item with neither image, ";", is skipped.
                    images = images + ";";
                    XmlNode imageOverAttribute = currentNode.Attributes.GetNamedItem("imageOver");
                    if (imageOverAttribute != null)
                    {
                        imageOver = imageOverAttribute.Value;
                        if (imageOver != "" && imageOver != null)
                        {
                            images = images + imageOver;
                        }
                    }
                    if (images != ";")
                    {
                        imagesAllColl.Add(itemId, images);
                    }
                    // The href gets "~" replaced. The title is inserted as it is, so HTML in the
                    // title stays HTML in the noscript block.
                    if (SEOEnabled)
                    {
                        string linkText = "";
                        XmlNode href = currentNode.Attributes.GetNamedItem("href");
                        XmlNode title = currentNode.Attributes.GetNamedItem("title");
                        if (href != null)
                        {
                            if (title == null)
                            {
                                linkText = "Link";
                            }
                            else
                            {
                                linkText = title.Value;
                            }
                            _noscript = _noscript + "<a href=\"" + href.Value.Replace("~", _ApplicationPath) + "\">" + linkText + "</a>";
                        }
                    }
                }
                // Separators inherit imageWidth and imageHeight from their own per-level lists, so
                // item sizes never leak into separators.
                if (currentNode.Name == "separator")
                {
                    InheritSize("imageWidth", ref currentNode, ref imageSepWidthColl, ref level);
                    InheritSize("imageHeight", ref currentNode, ref imageSepHeightColl, ref level);
                }
                if (node.HasChildNodes)
                {
                    ReadNodes(node.ChildNodes, level + 1);
                }
            }
        }

        /// <summary>
        /// An explicit attribute records or replaces the value for the node's level. A missing
        /// attribute is filled from the nearest recorded level at or below the current one. If a
        /// level 1 item has iconWidth="16" and a level 3 item has none while level 3 and level 2
        /// have none recorded, the level 3 item gets "16". Recorded values stay for the whole pass,
        /// so they also reach later branches.
        /// </summary>
        private void InheritSize(string attributeName, ref XmlNode currentNode, ref SortedList Coll, ref int Level)
        {
            XmlAttribute attribute = (XmlAttribute)currentNode.Attributes.GetNamedItem(attributeName);
            if (attribute != null)
            {
                if (Coll.ContainsKey(Level))
                {
                    Coll.SetByIndex(Coll.IndexOfKey(Level), attribute.Value);
                }
                else
                {
                    Coll.Add(Level, attribute.Value);
                }
            }
            else
            {
                int lower = Level;
                while (lower > 0)
                {
                    if (Coll.ContainsKey(lower))
                    {
                        attribute = _XmlMenuData.CreateAttribute(attributeName);
                        attribute.Value = Coll.GetByIndex(Coll.IndexOfKey(lower)).ToString();
                        currentNode.Attributes.Append(attribute);
                        // Setting lower to 0 ends the search once the nearest recorded level is
                        // found. Levels start at 1, so level 0 is never checked.
                        lower = 0;
                    }
                    else
                    {
                        lower--;
                    }
                }
            }
        }

        /// <summary>
        /// Finds the folder holding this assembly. It tries the assembly's code base as a local
        /// path, then the same path as a UNC share, then walks up from the current request folder
        /// looking for bin\ containing the DLL. Failure in any form records ER:0009.
        /// </summary>
        private void FindBinPath()
        {
            string folder = "";
            byte levels = 0;
            string dllName = "";
            try
            {
                // Substring(6) strips the six-character scheme prefix that GetDirectoryName leaves
                // on the code base URI.
                folder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().CodeBase).Substring(6);
                if (Directory.Exists(folder))
                {
                    _BinPath = folder;
                }
                else
                {
                    folder = @"\\" + folder;
                    if (Directory.Exists(folder))
                    {
                        _BinPath = folder;
                    }
                    else
                    {
                        // From "C:\site\sub" it checks "C:\site\sub\bin", then "C:\site\bin", and
                        // so on, for up to 100 levels.
                        folder = HttpContext.Current.Request.MapPath(".");
                        dllName = Assembly.GetExecutingAssembly().GetName().Name + ".dll";
                        do
                        {
                            if (Directory.Exists(folder + @"\bin") && File.Exists(folder + @"\bin\" + dllName))
                            {
                                _BinPath = folder + @"\bin";
                                return;
                            }
                            // At a drive root no backslash is left. Substring then throws, and the
                            // catch records ER:0009.
                            folder = folder.Substring(0, folder.LastIndexOf(@"\"));
                            levels++;
                        }
                        while (levels < 100);
                        myMessagesHeap.Add("ER:0009");
                    }
                }
            }
            catch
            {
                myMessagesHeap.Add("ER:0009");
            }
        }

        /// <summary>
        /// Loads the style sheet with no resolver and no evidence, and writes the transform result
        /// to a string. Any failure returns "" and records ER:1007.
        /// </summary>
        private string ApplyStylesheet(XmlDocument data, XmlDocument stylesheet)
        {
            string result = "";
            XslTransform transform = new XslTransform();
            StringWriter writer = new StringWriter();
            try
            {
                transform.Load(stylesheet, null, null);
                transform.Transform(data, null, writer, null);
                result = writer.ToString();
            }
            catch
            {
                result = "";
                myMessagesHeap.Add("ER:1007");
            }
            writer.Close();
            return result;
        }

        /// <summary>
        /// http and https addresses are read over a web request with the timeout, and anything else
        /// is mapped with MapPath. The response stream is disposed with the reader.
        /// </summary>
        private string ReadText(string url)
        {
            if (url.ToLower().IndexOf("http://") == 0 || url.ToLower().IndexOf("https://") == 0)
            {
                using (StreamReader reader = new StreamReader(OpenUrl(url)))
                {
                    return reader.ReadToEnd();
                }
            }
            return ReadFile(HttpContext.Current.Request.MapPath(url));
        }

        /// <summary>
        /// A remote address counts as present when a response arrives within the timeout, and any
        /// exception counts as absent.
        /// </summary>
        private bool ImageExists(string url)
        {
            if ((url.ToLower().IndexOf("http://") == 0) || (url.ToLower().IndexOf("https://") == 0))
            {
                try
                {
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                    request.Timeout = URLOperationsTimeout;
                    request.GetResponse().Close();
                    return true;
                }
                catch
                {
                    return false;
                }
            }
            string path = HttpContext.Current.Request.MapPath(url);
            // A local URL ending in "/" is tested as a folder, and any other URL as a file.
            if (((url.LastIndexOf("/") != (url.Length - 1)) && File.Exists(path)) || ((url.LastIndexOf("/") == (url.Length - 1)) && Directory.Exists(path)))
            {
                return true;
            }
            return false;
        }

        private bool IsDesignMode()
        {
            return Site != null && Site.DesignMode;
        }

        /// <summary>
        /// Shows the product title and every collected message in a small grey table. The caller
        /// decides whether it replaces the output or is appended to it.
        /// </summary>
        private string DrawMessageBox()
        {
            string text = GetProductTitle();
            text = text + "<br>";
            text = text + myMessagesHeap.GetAll();
            return ("<table cellspacing=\"2\" style=\"FONT-FAMILY:Tahoma,Verdana; FONT-SIZE:11px; background-color:#DDDDDD; border:solid 1px; border-left-color:#efefef; border-top-color:#efefef; border-right-color:gray; border-bottom-color:gray;\"><tr><td>" + text + "</td></tr></table>");
        }

        /// <summary>
        /// Turns an OutputHeader or OutputFooter value into output text, as described at
        /// OutputFooter. $CurrentStatus$ becomes "000000" followed by the encoder's Status. With
        /// Status 3, for example, the text is "0000003".
        /// </summary>
        private string GetOutputText(string PropertyValue)
        {
            string output = "";
            PropertyValue = PropertyValue.Trim();
            if (PropertyValue == def_OutputHeader)
            {
                output = GetDefaultHeader();
            }
            else if ((PropertyValue != def_OutputHeader) && (PropertyValue != ""))
            {
                string status;
                Assembly callingAssembly = Assembly.GetCallingAssembly();
                output = PropertyValue;
                if (output.IndexOf("$ProductName$") > -1)
                {
                    AssemblyProductAttribute[] customAttributes = (AssemblyProductAttribute[])callingAssembly.GetCustomAttributes(typeof(AssemblyProductAttribute), true);
                    if ((customAttributes != null) && (customAttributes[0] != null))
                    {
                        output = output.Replace("$ProductName$", customAttributes[0].Product);
                    }
                }
                if (output.IndexOf("$AssemblyVersion$") > -1)
                {
                    AssemblyName name = callingAssembly.GetName();
                    output = output.Replace("$AssemblyVersion$", name.Version.Major.ToString() + "." + name.Version.Minor.ToString() + " (" + name.Version.Build.ToString() + ")");
                }
                if (output.IndexOf("$CurrentStatus$") > -1)
                {
                    status = "000000";
                    status = status + myCharEncoder.Status.ToString();
                    output = output.Replace("$CurrentStatus$", status);
                }
            }
            // This replaces the four typed characters backslash, r, backslash, n with a real line
            // break, so a designer value can span lines.
            output = output.Replace(@"\r\n", "\r\n");
            return output;
        }

        /// <summary>
        /// Builds an HTML comment holding the product title without its tags, fixed notice lines
        /// and the encoder status, each on its own line.
        /// </summary>
        private string GetDefaultHeader()
        {
            string header = GetProductTitle() + "\r\n";
            header = Regex.Replace(header, "<[^>]*>", "");
            header = header + "Copyright 2003-" + DateTime.Now.Year.ToString() + " SyleTo. All rights reserved.\r\n";
            header = header + "http://www.vendor.example\r\n";
            header = header + "Status: 000000";
            header = header + myCharEncoder.Status.ToString();
            header = header + "\r\n";
            header = "\r\n<!--\r\n" + header + "-->\r\n";
            return header;
        }

        /// <summary>
        /// Product name in bold, when the calling assembly has a product attribute, followed by the
        /// version in grey.
        /// </summary>
        private string GetProductTitle()
        {
            string title = "";
            Assembly callingAssembly = Assembly.GetCallingAssembly();
            AssemblyProductAttribute[] customAttributes = (AssemblyProductAttribute[])callingAssembly.GetCustomAttributes(typeof(AssemblyProductAttribute), true);
            if ((customAttributes != null) && (customAttributes[0] != null))
            {
                title = title + "<b>" + customAttributes[0].Product + "</b> ";
            }
            title = title + "<font color=\"Gray\">" + GetVersionText() + "</font>";
            return title;
        }

        private string GetVersionText()
        {
            Assembly callingAssembly = Assembly.GetCallingAssembly();
            AssemblyName name = callingAssembly.GetName();
            return name.Version.Major.ToString() + "." + name.Version.Minor.ToString() + " (" + name.Version.Build.ToString() + ")";
        }

        /// <summary>
        /// Opens the image from a URL or a mapped local path, closes the stream once the image is
        /// loaded, and then reads its size.
        /// </summary>
        private void ReadArrowSize(string url)
        {
            System.Drawing.Image image = null;
            Stream stream;
            if ((url.ToLower().IndexOf("http://") == 0) || (url.ToLower().IndexOf("https://") == 0))
            {
                stream = OpenUrl(url);
            }
            else
            {
                stream = new FileStream(HttpContext.Current.Request.MapPath(url), FileMode.Open, FileAccess.Read, FileShare.Read);
            }
            using (stream)
            {
                image = System.Drawing.Image.FromStream(stream);
            }
            try
            {
                // byte.Parse throws above 255, so a 300-pixel-wide arrow falls back to 16 by 16
                // for both sides.
                _ArrowWidth = byte.Parse(image.Width.ToString());
                _ArrowHeight = byte.Parse(image.Height.ToString());
            }
            catch
            {
                _ArrowWidth = 16;
                _ArrowHeight = 16;
            }
            finally
            {
                image.Dispose();
            }
        }

        /// <summary>
        /// GetMethod finds only public methods. A missing name makes method null, and the resulting
        /// exception, like one thrown by the method, reaches the caller's catch.
        /// </summary>
        private void InvokeMethod(object target, string methodName, object[] parameters)
        {
            MethodInfo method = target.GetType().GetMethod(methodName);
            method.Invoke(target, parameters);
        }

        /// <summary>
        /// Reads the whole file as text with StreamReader's default encoding detection. The file is
        /// opened for reading with shared read access.
        /// </summary>
        private string ReadFile(string filePath)
        {
            FileStream stream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read);
            StreamReader reader = new StreamReader(stream);
            string text = reader.ReadToEnd();
            reader.Close();
            stream.Close();
            return text;
        }

        /// <summary>
        /// The caller owns the returned stream and must dispose it.
        /// </summary>
        private Stream OpenUrl(string URL)
        {
            WebRequest request = WebRequest.Create(URL);
            request.Timeout = URLOperationsTimeout;
            return request.GetResponse().GetResponseStream();
        }

        /// <summary>
        /// Builds the markup as separate transforms: the root menu first, then the submenus of up
        /// to three recorded items, in the order they were recorded.
        /// </summary>
        private string TakeStyles()
        {
            string str = "";
            str = str + Commnts("0");
            str = str + TakeMainData();
            str = str + CompFolder();
            return (str + AscBool());
        }

        /// <summary>
        /// Records ids of items with child nodes, filling the three slots in order until
        /// ReflectionVector is set. If the items with children have ids 2, 5, 9 and 12 in document
        /// order, MenuIDPrefix gets 2, DebugModeTitle 5 and ReflectionVector 9, and 12 is ignored.
        /// Any child node counts, text included.
        /// </summary>
        private void SqueezeData(string itemId, ref XmlNode Node)
        {
            if (ReflectionVector == "" && Node.HasChildNodes)
            {
                if (MenuIDPrefix == "" && DebugModeTitle == "" && ReflectionVector == "")
                {
                    DoStore(itemId);
                    return;
                }
                if (MenuIDPrefix != "" && DebugModeTitle == "" && ReflectionVector == "")
                {
                    SaveSet(itemId);
                    return;
                }
                if (MenuIDPrefix != "" && DebugModeTitle != "" && ReflectionVector == "")
                {
                    GrowLevels(itemId);
                }
            }
        }

        private void DoStore(string Nodes)
        {
            MenuIDPrefix = Nodes;
        }

        private void SaveSet(string Nodes)
        {
            DebugModeTitle = Nodes;
        }

        private void GrowLevels(string Nodes)
        {
            ReflectionVector = Nodes;
        }

        /// <summary>
        /// TakeMainData, CompFolder and AscBool each transform the submenu of one recorded id, or
        /// return "" when that slot is empty.
        /// </summary>
        private string TakeMainData()
        {
            if (MenuIDPrefix != "")
            {
                return Commnts(MenuIDPrefix);
            }
            return "";
        }

        private string CompFolder()
        {
            if (DebugModeTitle != "")
            {
                return Commnts(DebugModeTitle);
            }
            return "";
        }

        private string AscBool()
        {
            if (ReflectionVector != "")
            {
                return Commnts(ReflectionVector);
            }
            return "";
        }

        /// <summary>
        /// Transforms one menu level on its own. It copies the direct item and separator children
        /// of the root menu ("0") or of the item with the given id into a new &lt;menu&gt;
        /// document. It adds ParentID and any css_submenu_ values taken from the parent item, then
        /// runs TransformStructure on that document. Any exception, such as an id that is not
        /// found, returns "".
        /// </summary>
        private string Commnts(string parentId)
        {
            string str = "";
            XmlDocument document = new XmlDocument();
            XmlNode node;
            XmlElement newChild;
            string str2 = "empty";
            XmlNode attribute;
            string parentSubTab = "";
            string parentSubTd = "";
            string subTab = "";
            try
            {
                if (parentId != "0")
                {
                    node = _XmlMenuData.SelectSingleNode("//item[@id='" + parentId + "']");
                    attribute = node.Attributes.GetNamedItem("css_submenu_ParentSubTab");
                    if (attribute != null)
                    {
                        parentSubTab = attribute.Value;
                    }
                    attribute = node.Attributes.GetNamedItem("css_submenu_ParentSubTd");
                    if (attribute != null)
                    {
                        parentSubTd = attribute.Value;
                    }
                    attribute = node.Attributes.GetNamedItem("css_submenu_SubTab");
                    if (attribute != null)
                    {
                        subTab = attribute.Value;
                    }
                }
                else
                {
                    // "0" selects the first menu element anywhere in the structure.
                    node = _XmlMenuData.GetElementsByTagName("menu")[0];
                }
                document.LoadXml("<menu />");
                if (node.HasChildNodes)
                {
                    for (int i = 0; i < node.ChildNodes.Count; i++)
                    {
                        XmlNode node2;
                        if ((node.ChildNodes[i].Name == "item") || (node.ChildNodes[i].Name == "separator"))
                        {
                            if (node.ChildNodes[i].Name == "item")
                            {
                                // Every item must have an "id" attribute at this point. ReadNodes
                                // adds one where it is missing, and that step has to run before
                                // this one.
                                str2 = node.ChildNodes[i].Attributes.GetNamedItem("id").Value;
                                node2 = node.ChildNodes[i];
                                // The arrow attribute has to be added before the import below, so
                                // the copy carries it. The attribute is also left on the original
                                // structure node.
                                PasteFromNode(str2, ref node2);
                            }
                            // A shallow import copies the element with its attributes but none of
                            // its children, so each level is transformed without its submenus.
                            node2 = document.ImportNode(node.ChildNodes[i], false);
                            document.DocumentElement.AppendChild(node2);
                        }
                    }
                }
                node = document.DocumentElement;
                newChild = document.CreateElement("ParentID");
                newChild.InnerText = parentId;
                node.AppendChild(newChild);
                if (parentSubTab != "")
                {
                    node = document.DocumentElement;
                    newChild = document.CreateElement("css_submenu_ParentSubTab");
                    newChild.InnerText = parentSubTab;
                    node.AppendChild(newChild);
                }
                if (parentSubTd != "")
                {
                    node = document.DocumentElement;
                    newChild = document.CreateElement("css_submenu_ParentSubTd");
                    newChild.InnerText = parentSubTd;
                    node.AppendChild(newChild);
                }
                if (subTab != "")
                {
                    node = document.DocumentElement;
                    newChild = document.CreateElement("css_submenu_SubTab");
                    newChild.InnerText = subTab;
                    node.AppendChild(newChild);
                }
                str = TransformStructure(ref document);
            }
            catch
            {
                str = "";
            }
            return str;
        }

        /// <summary>
        /// Empties the three recorded item ids at the start of each render.
        /// </summary>
        private void BeginAgain()
        {
            MenuIDPrefix = "";
            DebugModeTitle = "";
            ReflectionVector = "";
        }

        /// <summary>
        /// Marks an item with arrow="yes" when its id is one of the three recorded ones, which are
        /// the items whose submenus TakeStyles renders.
        /// </summary>
        private void PasteFromNode(string sign, ref XmlNode node)
        {
            if (((MenuIDPrefix == sign) || (DebugModeTitle == sign)) || (ReflectionVector == sign))
            {
                XmlAttribute newAttribute = _XmlMenuData.CreateAttribute("arrow");
                newAttribute.Value = "yes";
                node.Attributes.Append(newAttribute);
            }
        }

        /// <summary>
        /// Makes the hash usable as the start of a client-side name. A hash such as "3F2A" becomes
        /// "a3F2A", while "F3C" is left as it is.
        /// </summary>
        private string EncStrHashFrm(string id)
        {
            string hash = EncStrHash(id);
            if (Regex.IsMatch(hash, "^[0-9]"))
            {
                hash = "a" + hash;
            }
            return hash;
        }

        /// <summary>
        /// Table-driven 16-bit CRC over the ASCII bytes of the text. Characters outside ASCII
        /// become '?' first, so ids that differ only in such characters hash the same. The table is
        /// rebuilt on every call.
        /// </summary>
        private string EncStrHash(string text)
        {
            int i;
            int bit;
            ulong topBit;
            ulong crc;
            ulong[] table = new ulong[0x100];
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            // Each table entry is the byte value shifted up eight bits and then shifted left eight
            // more times. After each shift, 0x1021 is folded in when the bit that left bit 15 was
            // set, and the result is masked to 16 bits.
            for (i = 0; i < 0x100; i++)
            {
                crc = (ulong)i;
                crc = crc << 8;
                for (bit = 0; bit < 8; bit++)
                {
                    topBit = crc & 0x8000L;
                    crc = crc << 1;
                    if (topBit != 0L)
                    {
                        crc = crc ^ 0x1021L;
                    }
                }
                crc = crc & 0xffffL;
                table[i] = crc;
            }
            // The running value starts at 0xFFFF. Each byte picks a table entry using bits 8 to 15
            // of the running value. Bits above 16 build up unmasked but never reach the index or
            // the final masked result.
            crc = 0xffffL;
            for (i = 0; i < bytes.Length; i++)
            {
                crc = (crc << 8) ^ table[((crc >> 8) & 0xffL) ^ bytes[i]];
            }
            crc = crc & 0xffff;
            // Uppercase hex without leading zeros, so the result is one to four characters, for
            // example "A7" for 0x00A7.
            return crc.ToString("X");
        }

        /// <summary>
        /// The enums are read by switch statements or equality checks, except Orientation and
        /// Position, which are written as member names. Adding a member needs matching handling in
        /// GetSettingsScript or the style sheet.
        /// </summary>
        public enum CSSSourceValues
        {
            RemoteURL,
            Page
        }

        public enum ClientScriptSourceValues
        {
            GeneratedByComponent,
            ExternalFile
        }

        public enum ExpandDirectionValues
        {
            LeftToRight,
            RightToLeft
        }

        public enum ExpandDirectionVValues
        {
            Downwards,
            Upwards
        }

        public enum OrientationValues
        {
            Horizontal,
            Vertical
        }

        public enum PositionValues
        {
            Absolute,
            Static
        }

        public enum SubMenusCloseValues
        {
            Auto,
            OnMouseClick
        }

        public enum SubMenusOpenValues
        {
            OnMouseOver,
            OnMouseClick
        }

        /// <summary>
        /// Each member except None has its own filter prefix in GetSettingsScript. A member added
        /// here without a case there gives no filter.
        /// </summary>
        public enum TransitionEffectValues
        {
            None,
            Barn,
            Blinds,
            Checkerboard,
            Fade,
            GradientWipe,
            Inset,
            Iris,
            Pixelate,
            RadialWipe,
            RandomBars,
            RandomDissolve,
            Slide,
            Spiral,
            Stretch,
            Strips,
            Wheel,
            Zigzag
        }
    }
}
