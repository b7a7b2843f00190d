// Stand-in for MvvmCross.DroidX.RecyclerView (package MvvmCross.DroidX.RecyclerView): item templates.
namespace MvvmCross.DroidX.RecyclerView.ItemTemplates
{
    /// <summary>
    /// Says which view type an item has and which layout a view type inflates.
    /// </summary>
    public interface IMvxTemplateSelector
    {
        int ItemTemplateId { get; set; }

        int GetItemViewType(object forItemObject);

        int GetItemLayoutId(int fromViewType);
    }

    /// <summary>
    /// One template: every item's view type is the template's layout id, and a view type is the
    /// layout it inflates (so an adapter may also hand a layout id as the view type).
    /// </summary>
    public class MvxDefaultTemplateSelector : IMvxTemplateSelector
    {
        public MvxDefaultTemplateSelector()
        {
        }

        public MvxDefaultTemplateSelector(int itemTemplateId)
        {
            ItemTemplateId = itemTemplateId;
        }

        public int ItemTemplateId { get; set; }

        public int GetItemViewType(object forItemObject) => ItemTemplateId;

        public int GetItemLayoutId(int fromViewType) => fromViewType;
    }
}
