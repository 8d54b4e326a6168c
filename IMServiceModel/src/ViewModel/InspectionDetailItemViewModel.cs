using InfectionMonitorDTO;

namespace IMServiceModel.ViewModel
{
    /// <summary>
    /// One evaluation item of a survey form, as InspectionDetailViewModel.GetData receives it.
    /// Nothing edits these rows, so each keeps the service's record.
    /// </summary>
    public class InspectionDetailItemViewModel
    {
        internal InspectionDetailItemViewModel(InspectionDetailDto model)
        {
            Model = model;
        }

        public InspectionDetailDto Model { get; private set; }
    }

    /// <summary>
    /// One survey of a date-range query (InspectionDetailViewModel.GetData by dates).
    /// </summary>
    public class VDcbQuery
    {
        internal VDcbQuery(DDcbQuery model)
        {
            Model = model;
        }

        public DDcbQuery Model { get; private set; }
    }
}
