using System.Resources;

// The program's own resources are in English; the satellite assemblies in the culture folders
// beside tavl.exe hold the other languages (see LocalizedCultureCollection).
[assembly: NeutralResourcesLanguage("en")]
