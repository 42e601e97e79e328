/*
 * Builds a form for whatever object is assigned to DataContext. It reads one Metadata per public
 * property, sorts them by group name and then index, and adds one GroupPanel per group to
 * stkpnlMain, each holding a labelled control for every visible property. Controls come first from
 * the virtual SupplyAdditionalControl, then from SupplyAdditionalControlDelegate, then from the
 * default control factory, which also binds them to the object. Sizes are read from Width,
 * LabelWidth, ControlWidth and Columns only while generating, so set these before assigning
 * DataContext; each assignment clears and rebuilds everything.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace FenviRa
{
    #region DataPanel:
    public partial class DataPanel : UserControl
    {
        /// <summary>
        /// Registered under the name GroupPanels; its default is the single collection instance
        /// created here, which every DataPanel that never sets the property reads through the
        /// GroupPanels getter.
        /// </summary>
        public static readonly DependencyProperty ControlsProperty =
               DependencyProperty.Register("GroupPanels", typeof(System.Collections.ObjectModel.Collection<GroupPanel>), typeof(DataPanel),
               new PropertyMetadata(new System.Collections.ObjectModel.Collection<GroupPanel>()));


        /// <summary>
        /// Double makes the automatic ControlWidth half of FullWidth.
        /// </summary>
        private Column _columns = Column.Double;
        private int _labelWidth = UIUtils.LabelWidth;
        /// <summary>
        /// A stored value of exactly 250 is treated as automatic by the ControlWidth getter.
        /// </summary>
        private double _controlWidth = UIUtils.ControlWidth;
        private StackPanel prevousStkPnl = null;
        private string prevousGropu = string.Empty;

        #region OverrideControlDelegate
        /// <summary>
        /// Called for each created control after the virtual OverrideControl, so it sees the
        /// control with binding, Tag, size and IsEnabled already applied; genratecontrols always
        /// passes false for hidetitle.
        /// </summary>
        public delegate void dlgOverrideControl(Metadata metadata, Control control, bool hidetitle);
        public dlgOverrideControl OverrideControlDelegate = null;
        #endregion

        #region SupplyAdditionalControlDelegate
        /// <summary>
        /// Consulted only when the virtual SupplyAdditionalControl returns null; returning null
        /// here falls back to the default control factory.
        /// </summary>
        public delegate Control dlgSupplyAdditionalControl(Metadata metadata);
        public dlgSupplyAdditionalControl SupplyAdditionalControlDelegate = null;
        #endregion

        #region ctor
        public DataPanel()
        {
            InitializeComponent();
            Loaded += new RoutedEventHandler(DataPanel_Loaded);
        }

        void DataPanel_Loaded(object sender, RoutedEventArgs e)
        {
        }
        #endregion

        #region Props:

        #region Columns
        public Column Columns
        {
            get { return _columns; }
            set { _columns = value; }
        }
        #endregion

        #region LabelWidth
        public int LabelWidth
        {
            get { return _labelWidth; }
            set { _labelWidth = value; }
        }
        #endregion

        #region ControlWidth
        /// <summary>
        /// A stored width of exactly 250 means derive it from FullWidth: with Width 544, FullWidth
        /// is 500, so Double columns give 250 and any other Columns value gives 500; any other
        /// stored width is returned unchanged whatever the column setting.
        /// </summary>
        public double ControlWidth
        {
            get
            {
                if (_columns == Column.Double)
                    return (_controlWidth == 250) ? FullWidth / 2 : _controlWidth;
                else
                    return (_controlWidth == 250) ? FullWidth : _controlWidth;
            }
            set { _controlWidth = value; }
        }
        #endregion

        /// <summary>
        /// Panel Width less a fixed 44; WPF leaves Width as NaN until it is set, and then this and
        /// every width derived from it are NaN too.
        /// </summary>
        public double FullWidth
        {
            get { return Width - 44; }
        }

        #region DataContext
        /// <summary>
        /// Hides the inherited DataContext, so only assignments made through a DataPanel reference
        /// rebuild the form; a value set through FrameworkElement, a binding or inheritance from
        /// the parent changes the context without regenerating controls.
        /// </summary>
        public new object DataContext
        {
            get
            {
                return base.DataContext;
            }
            set
            {
                base.DataContext = value;
                // Clearing first matters: without it the new group panels would be appended below
                // those of the previous object.
                resetControls();
                genratecontrols();
            }
        }
        #endregion

        #endregion

        #region genratecontrols
        private void genratecontrols()
        {
            // A null context leaves the panel empty after the reset.
            if (DataContext == null) return;

            lblTitle.Text = DataContext.ToString();
            // One Metadata per public property of the context object, built through the default
            // metadata provider.
            List<Metadata> metadataList = MetadataProvider.GetMetadataCollection(DataContext);


            // Sorting before grouping keeps each group's members in Index order, because grouping
            // preserves source order; the groups themselves come out ordered by GroupName.
            var groupByMetadatas = from p in metadataList
                                   orderby p.GroupName, p.Index
                                   group p by new
                                   {
                                       groupname = p.GroupName
                                   } into grp
                                   select new
                                   {
                                       GroupName = grp.Key.groupname,
                                       Count = grp.Count(),
                                       metadatas = grp.AsEnumerable()
                                   };


            foreach (var group in groupByMetadatas)
            {
                // A panel is created for every group, even one whose members are all hidden, in
                // which case it stays empty.
                GroupPanel gpanel = new GroupPanel() { Title = group.GroupName, Width = FullWidth, Columns = Columns };
                this.stkpnlMain.Children.Add(gpanel);

                foreach (var metadata in group.metadatas)
                {
                    // Hidden properties get neither label nor control.
                    if (!metadata.Visible) continue;
                    TextBlock lblName = GetLabel(metadata.Title, LabelWidth);

                    Control cntrl = SupplyAdditionalControl(metadata);
                    if (cntrl == null && SupplyAdditionalControlDelegate != null)
                        cntrl = SupplyAdditionalControlDelegate(metadata);

                    // The factory may still return null, which leads to the Unknown Control
                    // placeholder below.
                    cntrl = cntrl ?? UIDefaults.DefaultControlFactory.CreateControl(metadata);

                    

                    if (cntrl != null)
                    {
                        // Binding, Tag, size and IsEnabled are all set before the two override
                        // hooks run, so those hooks can adjust any of them.
                        UIDefaults.DefaultControlFactory.SetBinding(cntrl, metadata, DataContext);

                        cntrl.Tag = metadata;
                        SetSize(cntrl, metadata);
                        cntrl.IsEnabled = metadata.Enable;

                        OverrideControl(metadata, cntrl, false);
                        if (OverrideControlDelegate != null)
                            OverrideControlDelegate(metadata, cntrl, false);

                        // The wrapper stacks the label above the control and records the property
                        // name.
                        gpanel.Children.Add(new MetaControl(lblName, cntrl) { Width = ControlWidth, MetaDataName = metadata.Name });
                    }
                    else
                    {
                        // The placeholder fills the space left beside the label: with ControlWidth
                        // 250 and LabelWidth 100 it is 150 wide; this wrapper gets no explicit
                        // Width.
                        TextBlock errorMsg = GetLabel("Unknown Control", ControlWidth - LabelWidth);
                        gpanel.Children.Add(new MetaControl(lblName, errorMsg) { MetaDataName = metadata.Name });
                    }
                }
            }
            metadataList.Clear();
        }
        #endregion

        #region LoadPanel

        /// <summary>
        ///     Resets the panel layout, should be done before loading the panel.
        /// </summary>
        private void resetControls()
        {
            prevousStkPnl = null;
            prevousGropu = string.Empty;
            // Removes the group panels built for the previous context.
            stkpnlMain.Children.Clear();
        }
        #endregion

        #region GetLabel
        private TextBlock GetLabel(string text, double width)
        {
            return new TextBlock() { Text = text, Width = width };

        }
        #endregion

        #region SetSize
        /// <summary>
        /// Every control gets the shared margin; size changes apply only when Metadata has a
        /// Visualization and AutoSize is false. FullWidth wins over Width and gives FullWidth -
        /// LabelWidth, e.g. 500 - 100 = 400; otherwise a positive Visualization.Width is subtracted
        /// from ControlWidth, so 250 with Width 50 gives 200.
        /// </summary>
        private void SetSize(Control control, Metadata metadata)
        {
            if (control != null)
                control.Margin = UIDefaults.GetMargin();


            if (metadata.Visualization != null && control != null)
            {
                if (!metadata.Visualization.AutoSize)
                {
                    if (metadata.Visualization.FullWidth)
                        control.Width = FullWidth - LabelWidth;
                    else if (metadata.Visualization.Width > 0)
                        control.Width = ControlWidth - metadata.Visualization.Width;

                    // A positive height is applied regardless of the width choice, and string
                    // TextBoxes then wrap so their extra lines use that height.
                    if (metadata.Visualization.Height > 0)
                    {
                        control.Height = metadata.Visualization.Height;
                        if (control is TextBox && metadata.MetaType == typeof(string))
                            (control as TextBox).TextWrapping = TextWrapping.Wrap;
                    }
                }
            }
        }
        #endregion

        #region Controls
        /// <summary>
        /// Read-only wrapper over ControlsProperty; genratecontrols adds its panels to stkpnlMain,
        /// not to this collection.
        /// </summary>
        public System.Collections.ObjectModel.Collection<GroupPanel> GroupPanels
        {
            get { return (System.Collections.ObjectModel.Collection<GroupPanel>)GetValue(ControlsProperty); }
        }
        #endregion

        #region OverrideControl
        /// <summary>
        /// Subclass hook, run after binding, Tag, size and IsEnabled are set and before
        /// OverrideControlDelegate; the base does nothing.
        /// </summary>
        public virtual void OverrideControl(Metadata metadata, Control control, bool hidetitle)
        {
        }
        #endregion

        #region SupplyAdditionalControl
        /// <summary>
        /// First source of controls in genratecontrols; the base returns null, so the delegate and
        /// then the default factory are tried.
        /// </summary>
        public virtual Control SupplyAdditionalControl(Metadata metadata)
        {
            return null;
        }
        #endregion
    }
    #endregion
}
