using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace DevExpress.DataAccess.UI.Native.ExpressionEditor {
    partial class ExpressionDocumentationControl : XtraUserControl {
        IContainer components = null;
        protected LayoutControl layoutControl;
        protected LayoutControlGroup layoutControlGroup;
        protected MemoEdit descriptionMemo;
        protected LayoutControlItem layoutItemDescription;
        protected ListBoxControl intelliElementsListBox;
        protected LayoutControlItem layoutItemItemList;
        protected SearchControl search;
        protected LayoutControlItem layoutItemSearch;
        DevExpress.XtraTreeList.TreeList treeListCategories;
        LayoutControlItem layoutItemCategories;

        protected override void Dispose(bool disposing) {
            if(disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.treeListCategories = new DevExpress.XtraTreeList.TreeList();
            this.search = new DevExpress.XtraEditors.SearchControl();
            this.intelliElementsListBox = new DevExpress.XtraEditors.ListBoxControl();
            this.descriptionMemo = new DevExpress.XtraEditors.MemoEdit();
            this.layoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutItemDescription = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemItemList = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemSearch = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemCategories = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListCategories)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.search.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intelliElementsListBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.descriptionMemo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemItemList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemCategories)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.AllowCustomization = false;
            this.layoutControl.Controls.Add(this.treeListCategories);
            this.layoutControl.Controls.Add(this.search);
            this.layoutControl.Controls.Add(this.intelliElementsListBox);
            this.layoutControl.Controls.Add(this.descriptionMemo);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(415, 166, 863, 561);
            this.layoutControl.Root = this.layoutControlGroup;
            this.layoutControl.Size = new System.Drawing.Size(384, 261);
            this.layoutControl.TabIndex = 0;
            this.layoutControl.Text = "layoutControl1";
            // 
            // treeListCategories
            // 
            this.treeListCategories.Location = new System.Drawing.Point(12, 12);
            this.treeListCategories.Name = "treeListCategories";
            this.treeListCategories.OptionsBehavior.Editable = false;
            this.treeListCategories.OptionsSelection.InvertSelection = true;
            this.treeListCategories.OptionsView.ShowColumns = false;
            this.treeListCategories.OptionsView.ShowHorzLines = false;
            this.treeListCategories.OptionsView.ShowIndicator = false;
            this.treeListCategories.OptionsView.ShowVertLines = false;
            this.treeListCategories.Size = new System.Drawing.Size(80, 237);
            this.treeListCategories.TabIndex = 11;
            this.treeListCategories.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.None;
            //
            // search
            // 
            this.search.Client = this.intelliElementsListBox;
            this.search.Location = new System.Drawing.Point(96, 12);
            this.search.Name = "search";
            this.search.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Repository.ClearButton(),
            new DevExpress.XtraEditors.Repository.SearchButton()});
            this.search.Properties.Client = this.intelliElementsListBox;
            this.search.Size = new System.Drawing.Size(146, 20);
            this.search.StyleController = this.layoutControl;
            this.search.TabIndex = 10;
            // 
            // intelliElementsListBox
            // 
            this.intelliElementsListBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.intelliElementsListBox.DisplayMember = "Name";
            this.intelliElementsListBox.Location = new System.Drawing.Point(96, 36);
            this.intelliElementsListBox.Name = "intelliElementsListBox";
            this.intelliElementsListBox.Size = new System.Drawing.Size(146, 213);
            this.intelliElementsListBox.StyleController = this.layoutControl;
            this.intelliElementsListBox.TabIndex = 7;
            this.intelliElementsListBox.SelectedIndexChanged += new System.EventHandler(this.intelliElementsListBox_SelectedIndexChanged);
            this.intelliElementsListBox.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.intelliElementsListBox_MouseDoubleClick);
            // 
            // descriptionMemo
            // 
            this.descriptionMemo.Location = new System.Drawing.Point(246, 12);
            this.descriptionMemo.Name = "descriptionMemo";
            this.descriptionMemo.Properties.ReadOnly = true;
            this.descriptionMemo.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.descriptionMemo.Size = new System.Drawing.Size(126, 237);
            this.descriptionMemo.StyleController = this.layoutControl;
            this.descriptionMemo.TabIndex = 6;
            // 
            // layoutControlGroup
            // 
            this.layoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup.GroupBordersVisible = false;
            this.layoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutItemDescription,
            this.layoutItemItemList,
            this.layoutItemSearch,
            this.layoutItemCategories});
            this.layoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup.Name = "Root";
            this.layoutControlGroup.Size = new System.Drawing.Size(384, 261);
            this.layoutControlGroup.TextVisible = false;
            // 
            // layoutItemDescription
            // 
            this.layoutItemDescription.Control = this.descriptionMemo;
            this.layoutItemDescription.Location = new System.Drawing.Point(234, 0);
            this.layoutItemDescription.Name = "layoutItemDescription";
            this.layoutItemDescription.Size = new System.Drawing.Size(130, 241);
            this.layoutItemDescription.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemDescription.TextVisible = false;
            // 
            // layoutItemItemList
            // 
            this.layoutItemItemList.Control = this.intelliElementsListBox;
            this.layoutItemItemList.Location = new System.Drawing.Point(84, 24);
            this.layoutItemItemList.Name = "layoutItemItemList";
            this.layoutItemItemList.Size = new System.Drawing.Size(150, 217);
            this.layoutItemItemList.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemItemList.TextVisible = false;
            // 
            // layoutItemSearch
            // 
            this.layoutItemSearch.Control = this.search;
            this.layoutItemSearch.Location = new System.Drawing.Point(84, 0);
            this.layoutItemSearch.Name = "layoutItemSearch";
            this.layoutItemSearch.Size = new System.Drawing.Size(150, 24);
            this.layoutItemSearch.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemSearch.TextVisible = false;
            // 
            // layoutItemCategories
            // 
            this.layoutItemCategories.Control = this.treeListCategories;
            this.layoutItemCategories.CustomizationFormText = "layoutControlItem1";
            this.layoutItemCategories.Location = new System.Drawing.Point(0, 0);
            this.layoutItemCategories.MinSize = new System.Drawing.Size(84, 24);
            this.layoutItemCategories.Name = "layoutItemCategories";
            this.layoutItemCategories.Size = new System.Drawing.Size(84, 241);
            this.layoutItemCategories.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutItemCategories.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemCategories.TextVisible = false;
            // 
            // ExpressionDocumentationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl);
            this.Name = "ExpressionDocumentationControl";
            this.Size = new System.Drawing.Size(384, 261);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeListCategories)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.search.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intelliElementsListBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.descriptionMemo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemItemList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemCategories)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
