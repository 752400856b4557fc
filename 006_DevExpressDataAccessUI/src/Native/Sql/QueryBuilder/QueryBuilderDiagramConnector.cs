/*
 * A diagram connector drawn between two query-builder items for one SQL join. It uses right-angle
 * routing and a one-pixel border, and the arrow at its end shows the join kind. Its colors follow
 * the active skin whenever UpdateSkinColors is called. Rotate, copy, delete, move and resize are
 * all reported as off, and their setters discard assignments, so users cannot edit the connector
 * directly.
 */
namespace DevExpress.DataAccess.UI.Native.Sql.QueryBuilder {
    using System.ComponentModel.Design.Serialization;
    using System.Windows;
    using DevExpress.Diagram.Core;
    using DevExpress.Utils;
    using DevExpress.XtraDiagram;
    using DevExpress.DataAccess.Sql;
    using DevExpress.Skins;

    public class QueryBuilderDiagramConnector : DiagramConnector, ISkinableDiagramItem {
        readonly Join relation;

        public QueryBuilderDiagramConnector(DiagramItem beginItem, DiagramItem endItem, Join relation)
            : base(beginItem, endItem) {
            Type = ConnectorType.RightAngle;
            Appearance.BorderSize = 1;
            this.relation = relation;
            // An inner join gets a filled dot and every other join type gets the Filled90 arrow.
            // This line reads Relation, so it must stay after the field is assigned.
            EndArrow = Relation.Type == DevExpress.Xpo.DB.JoinType.Inner ? ArrowDescriptions.FilledDot : ArrowDescriptions.Filled90;
        }

        public Join Relation {
            get { return relation; }
        }

        public void UpdateSkinColors(ISkinProvider lookAndFeel) {
            // The foreground and border take the skin's window-text color and the background takes
            // its window color, matching the surrounding canvas.
            Appearance.ForeColor = CommonSkins.GetSkin(lookAndFeel).Colors.GetColor(CommonColors.WindowText);
            Appearance.BackColor = CommonSkins.GetSkin(lookAndFeel).Colors.GetColor(CommonColors.Window);
            Appearance.BorderColor = CommonSkins.GetSkin(lookAndFeel).Colors.GetColor(CommonColors.WindowText);
        }

        public override bool? CanRotate {
            get {
                return false;
            }
            // This setter and the ones below are empty, so an assigned value is ignored and the
            // getter keeps returning false.
            set {
            }
        }

        public override bool CanCopy {
            get {
                return false;
            }
            set {
            }
        }

        public override bool CanDelete {
            get {
                return false;
            }
            set {
            }
        }

        public override bool? CanMove {
            get {
                return false;
            }
            set {
            }
        }

        public override bool? CanResize {
            get {
                return false;
            }
            set {
            }
        }
    }
}
