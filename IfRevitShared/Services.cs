namespace IfRevitShared { }
