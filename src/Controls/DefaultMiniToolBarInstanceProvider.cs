/*
 * Maps a mini toolbar customization type to the live toolbar and to the view model used to
 * customize it. Mapper selects the map toolbar and MapperMiniToolbarViewModel, and every other
 * type falls through to the layout toolbar and LayoutMiniToolbarViewModel.
 */
using Syncfusion.Windows.Tools.Controls;

namespace TeltaTro.Controls
{
    public class DefaultMiniToolBarInstanceProvider : MiniToolBarInstanceProvider
    {
        public override ICustomizableMiniToolBar GetInstance(MiniToolBarCustomizationType miniToolBarCustomizationType, TeltaTro.Types.ITeltaTroApplication teltaTroApplication)
        {
            ICustomizableMiniToolBar customizableMiniToolBar = null;
            if (miniToolBarCustomizationType == MiniToolBarCustomizationType.Mapper)
            {
                // The toolbar must cast to MiniToolbar and its first item must implement
                // ICustomizableMiniToolBar. If either cast fails the method returns null. It reads
                // Items[0], so the customizable bar is expected to be the first item.
                var mapperMiniToolbar = teltaTroApplication.ContextMenus.MapMiniToolBar as MiniToolbar;
                if (mapperMiniToolbar != null)
                {
                    customizableMiniToolBar = mapperMiniToolbar.Items[0] as ICustomizableMiniToolBar;
                }
            }
            else 
            {
                var layoutMiniToolbar = teltaTroApplication.ContextMenus.LayoutMiniToolBar as MiniToolbar;
                if (layoutMiniToolbar != null)
                {
                    customizableMiniToolBar = layoutMiniToolbar.Items[0] as ICustomizableMiniToolBar;
                }
            }
            return customizableMiniToolBar;
        }

        public MiniToolBarCustomizationViewModel GetViewModelInstance(MiniToolBarCustomizationType miniToolBarCustomizationType)
        {
            if (miniToolBarCustomizationType != MiniToolBarCustomizationType.Mapper)
                return new LayoutMiniToolbarViewModel(miniToolBarCustomizationType);

            return new MapperMiniToolbarViewModel(miniToolBarCustomizationType);
        }
    }
}
