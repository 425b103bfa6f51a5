// Stand-in for the host program's style assembly: the style namespaces that the library names in
// usings (src/Controls/ViewModels/Thematics/SetFieldViewModel.cs) without using any of their types.
// A namespace exists only with a type in it, so each holds one empty type; TeltaTro.Styles stands as
// their parent.
namespace TeltaTro.Styles.Thematics
{
    public static class ThematicsNamespace
    {
    }
}

namespace TeltaTro.Styles.ThematicsPanel
{
    public static class ThematicsPanelNamespace
    {
    }
}
