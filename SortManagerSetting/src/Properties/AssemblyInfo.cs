using System.Reflection;

// The version screen shows the product name, version, description and copyright of this assembly.
[assembly: AssemblyTitle("SortManagerSetting")]
[assembly: AssemblyDescription("仕分け名人 設定アプリケーション")]
[assembly: AssemblyCompany("SYVOZA JALNEVO")]
[assembly: AssemblyProduct("仕分け名人")]
[assembly: AssemblyCopyright("Copyright (C) SYVOZA JALNEVO")]
[assembly: AssemblyVersion("2.0.0.0")]
[assembly: AssemblyFileVersion("2.0.0.0")]
