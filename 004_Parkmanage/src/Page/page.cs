/*
 * Paging bar for list forms. Each button computes a target page in Go, which clamps it to
 * 1..PageCount. Go then updates the label and raises that button's event, so the host form
 * requeries using CurrentPage and PageSize. Choosing a page size resets to page 1 before raising
 * its event. After each query the host sets TotalCount, which recomputes PageCount and pulls
 * CurrentPage back into range.
 */
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Page
{
    /// <summary>
    /// 分页条：首页、上一页、下一页、末页和每页条数；按钮先改CurrentPage再通知窗体重新查询
    /// </summary>
    public class page : UserControl
    {
        public delegate void BtnFirstHandle(object sender, EventArgs e);
        public delegate void BtnPrevHandle(object sender, EventArgs e);
        public delegate void BtnNextHandle(object sender, EventArgs e);
        public delegate void BtnLastHandle(object sender, EventArgs e);
        public delegate void ComboPageSizeHandle(object sender, EventArgs e);

        public event BtnFirstHandle PageBtnFirstClicked;
        public event BtnPrevHandle PageBtnPrevClicked;
        public event BtnNextHandle PageBtnNextClicked;
        public event BtnLastHandle PageBtnLastClicked;
        public event ComboPageSizeHandle PageSizeSelectedIndexChanged;

        private readonly Label label_info = new Label();
        private readonly ComboBox comboBox_pageSize = new ComboBox();
        private int currentPage = 1;
        private int pageSize = 100;
        private int totalCount;
        /// <summary>
        /// True while ShowInfo sets the combo, so the combo's change handler ignores that
        /// programmatic selection and raises no PageSizeSelectedIndexChanged.
        /// </summary>
        private bool setting;

        public page()
        {
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
            panel.Controls.Add(NewButton("首页", (s, e) => Go(1, () => PageBtnFirstClicked?.Invoke(this, e))));
            // On page 1 this asks for page 0, which Go clamps back to 1; that equals the current
            // page, so no event is raised.
            panel.Controls.Add(NewButton("上一页", (s, e) => Go(currentPage - 1, () => PageBtnPrevClicked?.Invoke(this, e))));
            panel.Controls.Add(NewButton("下一页", (s, e) => Go(currentPage + 1, () => PageBtnNextClicked?.Invoke(this, e))));
            // PageCount is read at click time, so it reflects the latest TotalCount and PageSize.
            panel.Controls.Add(NewButton("末页", (s, e) => Go(PageCount, () => PageBtnLastClicked?.Invoke(this, e))));
            comboBox_pageSize.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_pageSize.Width = 80;
            comboBox_pageSize.Items.AddRange(new object[] { 20, 50, 100, 200, 500, 1000 });
            comboBox_pageSize.SelectedIndexChanged += (s, e) =>
            {
                if (setting || comboBox_pageSize.SelectedItem == null) return;
                // The items are boxed ints, so the unbox to int is valid.
                pageSize = (int)comboBox_pageSize.SelectedItem;
                currentPage = 1;
                PageSizeSelectedIndexChanged?.Invoke(this, e);
            };
            panel.Controls.Add(comboBox_pageSize);
            label_info.AutoSize = true;
            label_info.Margin = new Padding(10, 8, 3, 3);
            panel.Controls.Add(label_info);
            Controls.Add(panel);
            ShowInfo();
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        /// <summary>
        /// 当前页，从1开始
        /// </summary>
        public int CurrentPage
        {
            get { return currentPage; }
            // Values below 1 become 1, and ShowInfo then caps the result at PageCount; setting 50
            // with 3 pages leaves page 3. No event is raised.
            set { currentPage = Math.Max(1, value); ShowInfo(); }
        }

        /// <summary>
        /// 每页条数
        /// </summary>
        public int PageSize
        {
            get { return pageSize; }
            set { pageSize = Math.Max(1, value); ShowInfo(); }
        }

        /// <summary>
        /// 总条数：设置后页数随之计算，当前页超出时回到末页
        /// </summary>
        public int TotalCount
        {
            get { return totalCount; }
            set { totalCount = Math.Max(0, value); ShowInfo(); }
        }

        public int PageCount
        {
            // Ceiling division: 250 rows at 100 per page gives (250+99)/100 = 3. With 0 rows the
            // result is 0, which Max lifts to 1. The empty setter means assignments have no
            // effect.
            get { return Math.Max(1, (totalCount + pageSize - 1) / pageSize); }
            set { }
        }

        protected override void OnLoad(EventArgs e)
        {
            // Appearance is applied only when its Use flags are set, and only once at load; later
            // changes to Appearance are not picked up.
            if (Appearance.Options.UseBackColor) BackColor = Appearance.BackColor;
            if (Appearance.Options.UseFont && Appearance.Font != null) Font = Appearance.Font;
            base.OnLoad(e);
        }

        private Button NewButton(string text, EventHandler click)
        {
            Button button = new Button { Text = text, AutoSize = true };
            button.Click += click;
            return button;
        }

        private void Go(int index, Action raise)
        {
            // Clamps the request, e.g. 7 with 3 pages becomes 3. Asking for the current page
            // returns without raising, so repeated 末页 clicks do not trigger a requery.
            int target = Math.Min(Math.Max(1, index), PageCount);
            if (target == currentPage) return;
            currentPage = target;
            // The label is refreshed before the event fires, so the handler already sees the new
            // CurrentPage.
            ShowInfo();
            raise();
        }

        private void ShowInfo()
        {
            // Pulls currentPage down after TotalCount or PageSize shrinks; page 5 with TotalCount
            // set to 120 and 100 per page becomes page 2. No event is raised for this move.
            if (currentPage > PageCount) currentPage = PageCount;
            setting = true;
            comboBox_pageSize.SelectedItem = pageSize;
            setting = false;
            label_info.Text = "共 " + totalCount + " 条  第 " + currentPage + "/" + PageCount + " 页";
        }
    }
}
