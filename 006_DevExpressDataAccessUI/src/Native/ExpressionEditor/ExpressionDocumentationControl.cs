/*
 * Shows a category tree, a searchable list of expression elements and a read-only description for
 * the selected one. Initialize stores the function and item lookups and binds the tree to a flat
 * list of CategoryNode records, with function groups as children of the Functions root. Focusing a
 * tree node reloads the list for that category and reapplies the current search text. Selecting a
 * list entry shows its description, and double-clicking an entry raises ElementSelected with that
 * element's Display text. Initialize must run before any node gets focus, because the focus
 * handler reads both lookups.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.DataAccess.Localization;
using DevExpress.DataAccess.Native.ExpressionEditor;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Customization;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.DataAccess.UI.Native.ExpressionEditor {
    [ToolboxItem(false)]
    public partial class ExpressionDocumentationControl : XtraUserControl, IExpressionDocumentationControl {
        /// <summary>
        /// Passed to the search box's FindDelay in the constructor.
        /// </summary>
        const int findDelay = 200;
        /// <summary>
        /// Function infos grouped by function-category key. Each key becomes a child node under
        /// Functions.
        /// </summary>
        ILookup<string, FunctionIntelliInfo> functions;
        ILookup<DocumentationCategory, BaseIntelliInfo> items;

        /// <summary>
        /// Localized names for known function-category keys. GetFunctionCategoryDisplayName shows
        /// any other key as the raw string.
        /// </summary>
        readonly Dictionary<string, string> functionCategoriesDisplayNames = new Dictionary<string, string>() {
            { "DateTime", DataAccessLocalizer.GetString(DataAccessStringId.ExpressionEditorFunctionCategoryDateTime) },
            { "Logical", DataAccessLocalizer.GetString(DataAccessStringId.ExpressionEditorFunctionCategoryLogical) },
            { "String", DataAccessLocalizer.GetString(DataAccessStringId.ExpressionEditorFunctionCategoryString) },
            { "Math", DataAccessLocalizer.GetString(DataAccessStringId.ExpressionEditorFunctionCategoryMath) },
            { "Aggregate", DataAccessLocalizer.GetString(DataAccessStringId.ExpressionEditorFunctionCategoryAggregate) }
        };

        /// <summary>
        /// Localized names for the root categories. GetCategoryDisplayName falls back to the enum
        /// name.
        /// </summary>
        readonly Dictionary<DocumentationCategory, string> categoriesDisplayNames = new Dictionary<DocumentationCategory, string>() {
            { DocumentationCategory.Fields, DataAccessLocalizer.GetString(DataAccessStringId.ExpressionEditorCategoryFields) },
            { DocumentationCategory.Constants, DataAccessLocalizer.GetString(DataAccessStringId.ExpressionEditorCategoryConstants) },
            { DocumentationCategory.Functions, DataAccessLocalizer.GetString(DataAccessStringId.ExpressionEditorCategoryFunctions) },
            { DocumentationCategory.Operators, DataAccessLocalizer.GetString(DataAccessStringId.ExpressionEditorCategoryOperators) },
            { DocumentationCategory.Parameters, DataAccessLocalizer.GetString(DataAccessStringId.ExpressionEditorCategoryParameters) }
        };

        public event EventHandler<IntelliElementSelectedEventArgs> ElementSelected;

        public ExpressionDocumentationControl(IntelliColorsProvider colorsProvider) {
            InitializeComponent();
            search.Properties.FindDelay = findDelay;
            // The provider is used only here, to tint the read-only description box.
            descriptionMemo.Properties.AppearanceReadOnly.BackColor = colorsProvider.GetColorForElement(DevExpress.Skins.CommonColors.Window);
        }

        /// <summary>
        /// Root nodes hold a DocumentationCategory and function-group children hold a string key,
        /// so the focused node is walked up to its root before the cast. This needs a focused node.
        /// </summary>
        DocumentationCategory CurrentCategory {
            get {
                TreeListNode rootNode = UnwindToRoot(treeListCategories.FocusedNode);
                CategoryNode categoryNode = GetDataRecordByNode(rootNode);
                return (DocumentationCategory)categoryNode.Category;
            }
        }

        /// <summary>
        /// Returns null when the Functions root itself is focused, which PopulateFunctionsList
        /// reads as all functions.
        /// </summary>
        string CurrentFunctionCategory {
            get {
                if(CurrentCategory == DocumentationCategory.Functions && treeListCategories.FocusedNode.ParentNode != null)
                    return GetDataRecordByNode(treeListCategories.FocusedNode).Category.ToString();
                return null;
            }
        }

        /// <summary>
        /// Null when the list has no selection.
        /// </summary>
        BaseIntelliInfo CurrentIntelliElement {
            get { return (BaseIntelliInfo)intelliElementsListBox.SelectedValue; }
        }

        TreeListNode UnwindToRoot(TreeListNode node) {
            TreeListNode current = node;
            while(current.ParentNode != null)
                current = current.ParentNode;
            return current;
        }

        CategoryNode GetDataRecordByNode(TreeListNode rootNode) {
            return (CategoryNode)treeListCategories.GetDataRecordByNode(rootNode);
        }

        /// <summary>
        /// A category is kept if the items lookup has entries for it, or if it is Functions and
        /// functions is non-empty; indexing a lookup with a missing key yields an empty sequence.
        /// Example: if Fields and Functions are kept, they get IDs 0 and 1 with ParentID -1.
        /// Function groups "String" and "Math" then get IDs 2 and 3 with ParentID 1, and the list
        /// is ordered by key. ToList runs first, so roots take the lowest IDs.
        /// </summary>
        public void Initialize(ILookup<string, FunctionIntelliInfo> functions, ILookup<DocumentationCategory, BaseIntelliInfo> items) {
            this.functions = functions;
            this.items = items;
            int nextId = 0;
            List<CategoryNode> nodes = Enum.GetValues(typeof(DocumentationCategory))
                .Cast<DocumentationCategory>()
                .Where(t => t == DocumentationCategory.Functions && functions.Count > 0 || items[t].Any())
                .Select(t => new CategoryNode {
                    ID = nextId++,
                    ParentID = -1,
                    Category = t,
                    DisplayName = GetCategoryDisplayName(t)
                })
                .ToList();
            CategoryNode functionsNode = nodes.FirstOrDefault(node => (DocumentationCategory)node.Category == DocumentationCategory.Functions);
            if(functionsNode != null) {
                int functionsNodeId = functionsNode.ID;
                nodes.AddRange(functions
                    .Select(gr => gr.Key)
                    .Select(functionsCategory => new CategoryNode {
                        ID = nextId++,
                        ParentID = functionsNodeId,
                        Category = functionsCategory,
                        DisplayName = GetFunctionCategoryDisplayName(functionsCategory)
                    })
                    .OrderBy(c => c.Category));
            }
            treeListCategories.FocusedNodeChanged += treeList1_FocusedNodeChanged;
            // TreeList's default KeyFieldName and ParentFieldName are ID and ParentID, which
            // builds the hierarchy from these records.
            treeListCategories.DataSource = nodes;
        }

        /// <summary>
        /// GetEditForCategory both reloads the data source and returns the editor to show. In this
        /// class it always returns intelliElementsListBox, which is already the item's control, so
        /// the swap branch runs only when a subclass returns a different control.
        /// </summary>
        void treeList1_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e) {
            DocumentationCategory category = CurrentCategory;
            Control edit = GetEditForCategory(category);
            if(layoutItemItemList.Control != edit) {
                layoutControl.BeginInit();
                Control oldEdit = layoutItemItemList.Control;
                if(oldEdit != null)
                    oldEdit.Parent = null;
                layoutItemItemList.Dispose();
                // The initializer reads Name from the old item, because the right-hand side is
                // evaluated before the field is reassigned.
                layoutItemItemList = new LayoutControlItem {
                    TextVisible = false,
                    Name = layoutItemItemList.Name,
                    Control = edit
                };
                // Puts the new item inside the group, directly after the search item in vertical
                // order, so it sits below the search box.
                new LayoutItemDragController(layoutItemItemList, layoutItemSearch, MoveType.Inside, InsertLocation.After, LayoutType.Vertical).DragWildItem();
                ISearchControlClient searchClient = edit as ISearchControlClient;
                if(searchClient != null)
                    search.Client = searchClient;
                layoutControl.EndInit();
            } else if(category == DocumentationCategory.Functions) {
                PopulateFunctionsList();
            }
            // Runs after the data source changes, so the existing search text filters the new
            // list.
            ForceSetFilter();
            OnTreeListCategoryChanged(category);
        }

        public virtual void SetSelectedItem(BaseIntelliInfo item) {
            if(item == null)
                return;
            // Function infos are found by their function-category key, which is a child node's
            // Category. Other items are found by their DocumentationCategory on a root node.
            object category = item.Category;
            FunctionIntelliInfo functionInfo = item as FunctionIntelliInfo;
            if(functionInfo != null)
                category = functionInfo.FunctionCategory;
            treeListCategories.FocusedNode = treeListCategories.FindNodeByFieldValue("Category", category);
            // Set after focusing the node, because the focus handler replaces the list's data
            // source first.
            intelliElementsListBox.SelectedValue = item;
        }

        protected virtual Control GetEditForCategory(DocumentationCategory category) {
            if(category == DocumentationCategory.Functions)
                PopulateFunctionsList();
            else
                intelliElementsListBox.DataSource = items[CurrentCategory].ToArray();
            return intelliElementsListBox;
        }

        void intelliElementsListBox_MouseDoubleClick(object sender, MouseEventArgs e) {
            ListBoxControl listBox = (ListBoxControl)sender;
            // IndexFromPoint returns -1 when the double-click lands on empty space, so no event is
            // raised then.
            if(listBox.IndexFromPoint(e.Location) != -1)
                OnElementSelected(new IntelliElementSelectedEventArgs(CurrentIntelliElement.Display));
        }

        void intelliElementsListBox_SelectedIndexChanged(object sender, EventArgs e) {
            BaseIntelliInfo element = CurrentIntelliElement;
            // Clears the description when nothing is selected.
            descriptionMemo.Text = element != null ? element.Description : string.Empty;
        }

        void PopulateFunctionsList() {
            string functionCategory = CurrentFunctionCategory;
            if(functionCategory == null) {
                // With the Functions root focused, all groups are flattened into one list.
                SetFunctionsDataSource(functions.SelectMany(gr => gr));
                return;
            }
            SetFunctionsDataSource(functions[functionCategory]);
        }

        void SetFunctionsDataSource(IEnumerable<FunctionIntelliInfo> functionIntelliInfos) {
            // Functions are always sorted by name, whether one group or all groups are shown.
            intelliElementsListBox.DataSource = functionIntelliInfos.OrderBy(f => f.Name).ToArray();
        }

        /// <summary>
        /// Setting the same text again would not refilter. Example: with "len" typed, the text is
        /// cleared, the "len" filter is applied directly, and then "len" is restored in the box.
        /// </summary>
        void ForceSetFilter() {
            string text = search.Text;
            search.Text = string.Empty;
            search.SetFilter(text);
            search.Text = text;
        }

        string GetFunctionCategoryDisplayName(string functionsCategory) {
            if(functionCategoriesDisplayNames.ContainsKey(functionsCategory))
                return functionCategoriesDisplayNames[functionsCategory];
            return functionsCategory;
        }

        string GetCategoryDisplayName(DocumentationCategory documentationCategory) {
            if(categoriesDisplayNames.ContainsKey(documentationCategory))
                return categoriesDisplayNames[documentationCategory];
            return documentationCategory.ToString();
        }

        protected virtual void OnElementSelected(IntelliElementSelectedEventArgs e) {
            // The handler is copied to a local before the null check, so an unsubscribe between
            // the check and the call cannot cause a null call.
            EventHandler<IntelliElementSelectedEventArgs> handler = ElementSelected;
            if(handler != null)
                handler(this, e);
        }

        /// <summary>
        /// Empty hook, called at the end of each focus change so subclasses can react to the new
        /// category.
        /// </summary>
        protected virtual void OnTreeListCategoryChanged(DocumentationCategory newCategory) {
        }
    }
}
