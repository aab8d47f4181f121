// Side menu (SyleToNav): a group's title opens and closes the group's items in place.
function SyleToNav_Toggle(title){
	var group=title.parentNode;
	group.className=(group.className=='nvGroup')?'nvGroup nvOpen':'nvGroup';
	return false;
}
