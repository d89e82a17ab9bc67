/*
 * Occasion list view contract that renders categories and filters, optionally clearing data. It
 * also defines an enum of occasion UI sections.
 */
using System;
using Talrolio.SDK.Models;

namespace Talrolio.Native
{
    public interface IOccasionsView : IDataListViewModelView<Occasion>, IViewModelView
    {
        void RenderFilter(bool clearData);
        void RenderCategories();
    }

    //UI refresh tokens
    public enum OccasionUIToken
    {
        Info,
        Action,
        Header,
        Inventory,
        Text,
        Section
    }
}
