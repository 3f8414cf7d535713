/*
 * Pairs an active widget with the main canvas view model so the two can be passed as one object; a
 * null widget throws ArgumentNullException, while a null view model is accepted.
 */
using System;
using Evtevel.Core.ViewModels;

namespace LorleTo.Adapters
{
    public class WidgetDataWrapper
    {
        public ActiveWidget Widget { get; private set; }
        public MainCanvasViewModel ViewModel { get; private set; }
        public WidgetDataWrapper(ActiveWidget activeWidget, MainCanvasViewModel viewModel)
        {
            if(activeWidget == null)
            {
                throw new ArgumentNullException("activeWidget");
            }

            Widget = activeWidget;
            ViewModel = viewModel;
        }
    }
}
