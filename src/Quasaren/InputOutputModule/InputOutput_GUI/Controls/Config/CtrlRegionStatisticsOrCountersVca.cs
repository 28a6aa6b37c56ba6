/*
 * A user control for choosing a video-analytics object type and, optionally, a movement direction
 * from two combo boxes bound to translated enum lists. The private constructor sets the labels,
 * binds both lists and selects Object and UpDown as defaults. The public constructors chain
 * through it and then override those defaults. The one-argument form hides the direction controls,
 * so VcaMoveDirection then still reports UpDown. Both properties convert between enum values and
 * combo items through EnumTranslation, and their setters are private, so later values come only
 * from the user's choice.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Quasaren.Globalizator;
using Quasaren.Common.Base.Translates;
using Quasaren.Common.VssCommon.VideoEvents.Enums;
using Quasaren.Forms.NBase_GUI.Forms;
namespace Quasaren.InputOutputModule.InputOutput_GUI.Controls.Config
{
    public partial class CtrlRegionStatisticsOrCountersVca : UserControl
    {
        #region Private Fields

        private EnumTranslation<ObjectType> vcaTypes = new EnumTranslation<ObjectType>();
        private EnumTranslation<MoveDirection> moveDirectionTypes = new EnumTranslation<MoveDirection>();

        #endregion

        #region Constructors

        private CtrlRegionStatisticsOrCountersVca()
        {
            InitializeComponent();
            lSelectVcaType.Text = Common.Static.StaticTexts.text_VcaObjectType;
            txtMoveDirection.Text = Common.Static.StaticTexts.text_VcaMoveDirection;

            cbVcaObjectType.DataSource = vcaTypes;
            VcaObjectType = ObjectType.Object;

            // Only these three directions are offered, while the object-type box is bound to the
            // whole translation list.
            cbMoveDirection.DataSource = moveDirectionTypes.GetEnumBoxItems(new List<MoveDirection>() { MoveDirection.UpDown, MoveDirection.DownUp, MoveDirection.LeftRight });
            VcaMoveDirection = MoveDirection.UpDown;
        }
        
        public CtrlRegionStatisticsOrCountersVca(ObjectType objectType, MoveDirection direction):this()
        {
            VcaObjectType = objectType;
            VcaMoveDirection = direction;
        }

        public CtrlRegionStatisticsOrCountersVca(ObjectType objectType):this()
        {
            VcaObjectType = objectType;
            // The direction box keeps its default selection and is only hidden, not cleared.
            cbMoveDirection.Visible = false;
            txtMoveDirection.Visible = false;
        }

        #endregion
        #region Properties

        public ObjectType VcaObjectType
        {
            // Maps the selected translated item back to its enum value.
            get { return vcaTypes.GetEnumItem(cbVcaObjectType.SelectedItem); }
            private set { cbVcaObjectType.SelectedItem = vcaTypes.GetEnumItem(value); }
        }
        public MoveDirection VcaMoveDirection
        {
            get { return moveDirectionTypes.GetEnumItem(cbMoveDirection.SelectedItem); }
            private set { cbMoveDirection.SelectedItem = moveDirectionTypes.GetEnumItem(value); }
        }

        #endregion
    }
}
