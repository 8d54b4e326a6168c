/*
 * Base UserControl for statistics views. It carries the hospital query parameters, the level and
 * ICU strings, and empty virtual Query, Export, Clear and SetDataGridVisibility hooks for derived
 * views to override. UCStatisticalMain reads IsICUSUM and sets LeftIsVisbliy to choose how the
 * surrounding panels are laid out.
 */
using System.Windows.Controls;
using System.ComponentModel;

namespace IMStatisticalClient.UCControl.UCPub
{
    public class CustomUserControl : UserControl, INotifyPropertyChanged
    {
        public enum StaticalLeve
        {
            PROVINCE,
            CITY,
            BOROUGH,
            HOSPITAL,
        }

        #region 加载数据库医院数

        public string Tj
        {
            get;
            set;
        }
        #endregion
        public int SjyCount
        {
            get;
            set;
        }

        #region 公共属性
        /// <summary>
        /// Created up front, so HospitalParms holds an object until a caller replaces it.
        /// </summary>
        private IMServiceModel.IMService.HospitalStatisticalParamatters _prams = new IMServiceModel.IMService.HospitalStatisticalParamatters();

        public IMServiceModel.IMService.HospitalStatisticalParamatters HospitalParms
        {
            get { return _prams; }
            set { _prams = value; }
        }
        #endregion
        private bool _IsSum = true;

        public string StatisticalLeve { get; set; }

        public string IsICUSUM { get; set; }

        public CustomUserControl()
        {
            IsICUSUM = "";
            // Starts false. UCStatisticalMain sets it to true when the user has no visible areas,
            // which also disables several condition filters.
            LeftIsVisbliy = false;
        }

        #region 基本操作
        /// <summary>
        /// Hooks with empty default bodies; a derived view overrides only the ones it needs.
        /// </summary>
        public virtual void Query()
        {

        }
        public virtual void Export(string tj)
        {

        }
        public virtual void Clear()
        {

        }
        #endregion
        /// <summary>
        /// 没有上报率的统计
        /// </summary>
        public bool LeftIsVisbliy { get; set; }


        #region INotifyPropertyChanged 成员

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged for the named property only when a listener is attached.
        /// </summary>
        private void NotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        #endregion



        public virtual void SetDataGridVisibility(System.Windows.Visibility v)
        {

        }
    }
}
