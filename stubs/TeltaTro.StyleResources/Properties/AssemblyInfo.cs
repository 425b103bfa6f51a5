// Stand-in for the host program's style assembly: assembly attributes.
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.teltatro.com/winfx/2008/controls", "TeltaTro.StyleResources.Markup")]
