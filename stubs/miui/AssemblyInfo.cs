// Stand-in for the host program (GIS application): the window base class lives in mibase and is
// forwarded from here, as the XAML names it under both assemblies.
[assembly: System.Runtime.CompilerServices.TypeForwardedTo(typeof(TeltaTro.MiPro.Base.WpfWindow))]
