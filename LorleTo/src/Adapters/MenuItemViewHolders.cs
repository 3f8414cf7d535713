using Evtevel.Core;
using Evtevel.Core.Infratsructure;
using Evtevel.Core.ViewModels;
using Android.Views;
using System;

namespace LorleTo.Adapters
{
	/// <summary>
	/// Menu list item view holder.
	/// </summary>
    public abstract class MenuListItemViewHolder : Java.Lang.Object
	{        
        /// <summary>
        /// Initialize the specified view and activeItem.
        /// </summary>
        /// <param name="view">View.</param>
        /// <param name="activeItem">Active item.</param>
        public abstract void Initialize(View view, MenuViewModel viewModel, object activeItem);
        
        /// <summary>
        /// Dos the bind.
        /// </summary>
        /// <param name="activeItem">Active item.</param>
        public abstract void DoBind(ISectionItem activeItem);
    }

	/// <summary>
	/// Menu section item view holder.
	/// </summary>
    public abstract class MenuSectionItemViewHolder : Java.Lang.Object
	{
		/// <summary>
		/// Initialize the specified view and activeItem.
		/// </summary>
		/// <param name="view">View.</param>
		/// <param name="activeItem">Active item.</param>
        public abstract void Initialize(View view, MenuViewModel viewModel, object activeItem);
		
        /// <summary>
        /// Dos the bind.
        /// </summary>
        /// <param name="sectionName">Section name.</param>
        public abstract void DoBind(string sectionName);
    }

	/// <summary>
	/// Active menu section item view holder.
	/// </summary>
    public abstract class ActiveMenuSectionItemViewHolder : Java.Lang.Object
	{
		/// <summary>
		/// Initialize the specified view and activeItem.
		/// </summary>
		/// <param name="view">View.</param>
		/// <param name="activeItem">Active item.</param>
		/// <param name="clickCommand">Click command.</param>
        public abstract void Initialize(View view, MainCanvasViewModel viewModel, object activeItem, EventHandler clickCommand);
        
        /// <summary>
        /// Dos the bind.
        /// </summary>
        /// <param name="sectionName">Section name.</param>
        public abstract void DoBind(string sectionName);
    }
}
