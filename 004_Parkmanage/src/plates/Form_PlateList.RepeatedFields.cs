/*
 * Declares two static fields of the plate list form, shared by all its instances: a public
 * department key and a private source name with an alias.
 */
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraBars.Docking2010.Customization;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Dragging;

using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using Park_manage.Control;
using Park_manage.userInfo;
using Park_common.public_info;
using Page;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using Park_common.sqlHelper;
using Park_common.pathHelper;

using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraSplashScreen;

using Park_manage_dao.UserModel;
using Park_common.form_module;
using DevExpress.XtraEditors.Controls;
using Park_manage.plate;
using Park_manage.XtraFormsVip;

namespace Park_manage.plates
{
    public partial class Form_PlateList : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Public and static, so other classes can set it and every instance sees one value; it
        /// starts empty, not null.
        /// </summary>
        public static string DeptKey = "";
        /// <summary>
        /// The text is a name followed by the alias q, for use in SQL text.
        /// </summary>
        static string table = "V_Park_PlateList_Query q";
    }
}
