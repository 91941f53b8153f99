/*
 * Shows a borderless, topmost help panel that searches an XML help file for questions containing
 * the typed text and lists the matches as links into an HTML help file. btnOk_Click starts a
 * search and resets the shared `_firstPage` index to 0. The two paging handlers then move that
 * index by four and rerun the same query. Every handler reloads the XML from "../../help/"
 * relative to the current working directory, and each result link's data is an absolute file path
 * plus a "#_Toc" anchor. Clicking a result passes that path to
 * CommonLib.visitHypelinkWithDefaultBrowser.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using Lottery.Properties;

namespace Lottery
{
    /// <summary>
    /// The four content link labels act as fixed slots for one page of up to four results, and
    /// `_firstPage` records which slice of the match list is shown.
    /// </summary>
    public class FormHelp : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.LinkLabel linkLblContent1;
        private System.Windows.Forms.LinkLabel linkLblNextPage;
        private System.Windows.Forms.LinkLabel linkLblLastPage;
        private System.Windows.Forms.LinkLabel linkLblContent2;
        private System.Windows.Forms.LinkLabel linkLblContent3;
        private System.Windows.Forms.LinkLabel linkLblContent4;
        private System.Windows.Forms.Button btnQuit;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.Label lblTip;
        private System.Windows.Forms.ToolTip toolTip1;

        /// <summary>
        /// The setting after InitializeComponent replaces the Dpi scale mode assigned there.
        /// </summary>
        public FormHelp(Size mainFormSize)
        {
            InitializeComponent();
            //此行避免運行時控件自動縮小
            this.AutoScaleMode = AutoScaleMode.None;
            // Places the form so its bottom-right corner lands at the point given by mainFormSize;
            // for example, a 800x600 size and a 300x200 form give a location of (500, 400).
            this.Location = new System.Drawing.Point(mainFormSize.Width - Width, mainFormSize.Height - Height);
            
        }
        public static string resStr;
        /// <summary>
        /// Releases the component container, which owns toolTip1, before the base form disposes the
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing)
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Most layout and text come from the form's resource file through ApplyResources. Because
        /// TransparencyKey equals the Control back color, the form's own background is drawn
        /// transparent. All four content labels share one LinkClicked handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormHelp));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnQuit = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.linkLblNextPage = new System.Windows.Forms.LinkLabel();
            this.linkLblLastPage = new System.Windows.Forms.LinkLabel();
            this.linkLblContent2 = new System.Windows.Forms.LinkLabel();
            this.linkLblContent3 = new System.Windows.Forms.LinkLabel();
            this.linkLblContent4 = new System.Windows.Forms.LinkLabel();
            this.linkLblContent1 = new System.Windows.Forms.LinkLabel();
            this.lblTip = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AccessibleDescription = null;
            this.panel1.AccessibleName = null;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.btnQuit);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Controls.Add(this.txtSearch);
            this.panel1.Controls.Add(this.linkLblNextPage);
            this.panel1.Controls.Add(this.linkLblLastPage);
            this.panel1.Controls.Add(this.linkLblContent2);
            this.panel1.Controls.Add(this.linkLblContent3);
            this.panel1.Controls.Add(this.linkLblContent4);
            this.panel1.Controls.Add(this.linkLblContent1);
            this.panel1.Controls.Add(this.lblTip);
            this.panel1.Font = null;
            this.panel1.ForeColor = System.Drawing.Color.Transparent;
            this.panel1.Name = "panel1";
            this.toolTip1.SetToolTip(this.panel1, resources.GetString("panel1.ToolTip"));
            // 
            // btnQuit
            // 
            this.btnQuit.AccessibleDescription = null;
            this.btnQuit.AccessibleName = null;
            resources.ApplyResources(this.btnQuit, "btnQuit");
            this.btnQuit.BackColor = System.Drawing.Color.Transparent;
            this.btnQuit.BackgroundImage = null;
            this.btnQuit.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnQuit.Name = "btnQuit";
            this.toolTip1.SetToolTip(this.btnQuit, resources.GetString("btnQuit.ToolTip"));
            this.btnQuit.UseVisualStyleBackColor = false;
            this.btnQuit.Click += new System.EventHandler(this.btnQuit_Click);
            // 
            // btnOk
            // 
            this.btnOk.AccessibleDescription = null;
            this.btnOk.AccessibleName = null;
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.BackgroundImage = null;
            this.btnOk.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnOk.Name = "btnOk";
            this.toolTip1.SetToolTip(this.btnOk, resources.GetString("btnOk.ToolTip"));
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // txtSearch
            // 
            this.txtSearch.AccessibleDescription = null;
            this.txtSearch.AccessibleName = null;
            resources.ApplyResources(this.txtSearch, "txtSearch");
            this.txtSearch.BackgroundImage = null;
            this.txtSearch.Font = null;
            this.txtSearch.Name = "txtSearch";
            this.toolTip1.SetToolTip(this.txtSearch, resources.GetString("txtSearch.ToolTip"));
            // 
            // linkLblNextPage
            // 
            this.linkLblNextPage.AccessibleDescription = null;
            this.linkLblNextPage.AccessibleName = null;
            resources.ApplyResources(this.linkLblNextPage, "linkLblNextPage");
            this.linkLblNextPage.BackColor = System.Drawing.Color.Transparent;
            this.linkLblNextPage.ForeColor = System.Drawing.Color.Transparent;
            this.linkLblNextPage.Name = "linkLblNextPage";
            this.linkLblNextPage.TabStop = true;
            this.toolTip1.SetToolTip(this.linkLblNextPage, resources.GetString("linkLblNextPage.ToolTip"));
            this.linkLblNextPage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLblNextPage_LinkClicked);
            // 
            // linkLblLastPage
            // 
            this.linkLblLastPage.AccessibleDescription = null;
            this.linkLblLastPage.AccessibleName = null;
            resources.ApplyResources(this.linkLblLastPage, "linkLblLastPage");
            this.linkLblLastPage.BackColor = System.Drawing.Color.Transparent;
            this.linkLblLastPage.ForeColor = System.Drawing.Color.Transparent;
            this.linkLblLastPage.Name = "linkLblLastPage";
            this.linkLblLastPage.TabStop = true;
            this.toolTip1.SetToolTip(this.linkLblLastPage, resources.GetString("linkLblLastPage.ToolTip"));
            this.linkLblLastPage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLblLastPage_LinkClicked);
            // 
            // linkLblContent2
            // 
            this.linkLblContent2.AccessibleDescription = null;
            this.linkLblContent2.AccessibleName = null;
            resources.ApplyResources(this.linkLblContent2, "linkLblContent2");
            this.linkLblContent2.BackColor = System.Drawing.Color.Transparent;
            this.linkLblContent2.Font = null;
            this.linkLblContent2.ForeColor = System.Drawing.Color.Transparent;
            this.linkLblContent2.Name = "linkLblContent2";
            this.toolTip1.SetToolTip(this.linkLblContent2, resources.GetString("linkLblContent2.ToolTip"));
            this.linkLblContent2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLblContent_LinkClicked);
            // 
            // linkLblContent3
            // 
            this.linkLblContent3.AccessibleDescription = null;
            this.linkLblContent3.AccessibleName = null;
            resources.ApplyResources(this.linkLblContent3, "linkLblContent3");
            this.linkLblContent3.BackColor = System.Drawing.Color.Transparent;
            this.linkLblContent3.Font = null;
            this.linkLblContent3.ForeColor = System.Drawing.Color.Transparent;
            this.linkLblContent3.Name = "linkLblContent3";
            this.toolTip1.SetToolTip(this.linkLblContent3, resources.GetString("linkLblContent3.ToolTip"));
            this.linkLblContent3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLblContent_LinkClicked);
            // 
            // linkLblContent4
            // 
            this.linkLblContent4.AccessibleDescription = null;
            this.linkLblContent4.AccessibleName = null;
            resources.ApplyResources(this.linkLblContent4, "linkLblContent4");
            this.linkLblContent4.BackColor = System.Drawing.Color.Transparent;
            this.linkLblContent4.Font = null;
            this.linkLblContent4.ForeColor = System.Drawing.Color.Transparent;
            this.linkLblContent4.Name = "linkLblContent4";
            this.toolTip1.SetToolTip(this.linkLblContent4, resources.GetString("linkLblContent4.ToolTip"));
            this.linkLblContent4.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLblContent_LinkClicked);
            // 
            // linkLblContent1
            // 
            this.linkLblContent1.AccessibleDescription = null;
            this.linkLblContent1.AccessibleName = null;
            resources.ApplyResources(this.linkLblContent1, "linkLblContent1");
            this.linkLblContent1.BackColor = System.Drawing.Color.Transparent;
            this.linkLblContent1.Font = null;
            this.linkLblContent1.ForeColor = System.Drawing.Color.Transparent;
            this.linkLblContent1.Name = "linkLblContent1";
            this.toolTip1.SetToolTip(this.linkLblContent1, resources.GetString("linkLblContent1.ToolTip"));
            this.linkLblContent1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLblContent_LinkClicked);
            // 
            // lblTip
            // 
            this.lblTip.AccessibleDescription = null;
            this.lblTip.AccessibleName = null;
            resources.ApplyResources(this.lblTip, "lblTip");
            this.lblTip.Font = null;
            this.lblTip.ForeColor = System.Drawing.Color.MidnightBlue;
            this.lblTip.Name = "lblTip";
            this.toolTip1.SetToolTip(this.lblTip, resources.GetString("lblTip.ToolTip"));
            // 
            // FormHelp
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImage = null;
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.Font = null;
            this.ForeColor = System.Drawing.Color.Transparent;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormHelp";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Tag = global::Lottery.Properties.Resources.mbxIllegalTimeInterval;
            this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.TopMost = true;
            this.TransparencyKey = System.Drawing.SystemColors.Control;
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        
        
        /// <summary>
        /// Closing is the only way out, since the control box and border are turned off.
        /// </summary>
        private void btnQuit_Click(object sender, EventArgs e)
        {
            Close();
        }
        

        /// <summary>
        /// Index into the match list of the first result on the current page. It starts at 0 in
        /// btnOk_Click and only moves in steps of four, so it stays a multiple of 4, and `i % 4` in
        /// the paging loops picks the right slot.
        /// </summary>
        private int _firstPage;
        /// <summary>
        /// Called first in each search handler, so that those handlers can then hide whichever
        /// paging link does not apply.
        /// </summary>
        private void showSearchContent()
        {
            lblTip.Visible = false;
            linkLblLastPage.Visible = true;
            linkLblNextPage.Visible = true;
            linkLblContent1.Visible = true;
            linkLblContent2.Visible = true;
            linkLblContent3.Visible = true;
            linkLblContent4.Visible = true;
        }

        /// <summary>
        /// XPath 1.0 string literals cannot escape quotes, so this picks the quote kind that the
        /// value lacks. When both kinds occur, it splits on single quotes and joins the pieces with
        /// concat(). For example, a'b"c becomes concat('a',"'",'b"c'). An empty value yields '',
        /// and contains() with it matches every question.
        /// </summary>
        internal static string toXPathLiteral(string value)
        {
            if (value.IndexOf('\'') < 0)
            {
                return "'" + value + "'";
            }
            if (value.IndexOf('"') < 0)
            {
                return "\"" + value + "\"";
            }
            return "concat('" + value.Replace("'", "',\"'\",'") + "')";
        }

        /// <summary>
        /// Reruns the current query and steps back one page. The previous-page link is hidden on
        /// the first page, so `_firstPage` is not expected to go below 0.
        /// </summary>
        void linkLblLastPage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            showSearchContent();
            string xmlFilePath = "../../help/" + Resources.helpFileXml;
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(xmlFilePath);
            // Matches question elements by their text. Each match's parent must have an integer as
            // its first child and the displayed question text as its second child, and
            // Convert.ToInt32 throws on any other first child.
            XmlNodeList searchedNodes = doc.SelectNodes("//help/question[contains(.," + toXPathLiteral(txtSearch.Text.ToString()) + ")]");

            _firstPage = _firstPage - 4;
            linkLblContent1.Links.Clear();
            linkLblContent2.Links.Clear();
            linkLblContent3.Links.Clear();
            linkLblContent4.Links.Clear();
            // Blanks all four slots first, so a short last page leaves the unused slots empty; for
            // example, with 6 matches the page starting at 4 fills only slots 1–2.
            linkLblContent1.Text = "";
            linkLblContent2.Text = "";
            linkLblContent3.Text = "";
            linkLblContent4.Text = "";
            int num;
            string qestion;
            // Resolved against the current working directory, so the link data is an absolute path
            // that the browser can open.
            string path = System.IO.Path.GetFullPath("../../help/");

            for (int i = _firstPage; i < searchedNodes.Count && i < 4 + _firstPage; i++)
            {
                num = Convert.ToInt32(searchedNodes[i].ParentNode.ChildNodes[0].InnerText.ToString());
                qestion = "* " + searchedNodes[i].ParentNode.ChildNodes[1].InnerText.ToString();
                string link;

                // The anchor number is the entry's number offset by the helpFileStartLink resource
                // value.
                link = (num + Convert.ToInt32(Resources.helpFileStartLink)).ToString();

                switch (i % 4)
                {
                    case 0:

                        linkLblContent1.Text = qestion;
                        linkLblContent1.Links.Add(0, qestion.Length, path + Resources.helpFileHtm + "#_Toc" + link);
                        toolTip1.SetToolTip(linkLblContent1, qestion);
                        break;
                    case 1:

                        linkLblContent2.Text = qestion;
                        linkLblContent2.Links.Add(0, qestion.Length, path + Resources.helpFileHtm + "#_Toc" + link);
                        toolTip1.SetToolTip(linkLblContent2, qestion);
                        break;
                    case 2:

                        linkLblContent3.Text = qestion;
                        linkLblContent3.Links.Add(0, qestion.Length, path + Resources.helpFileHtm + "#_Toc" + link);
                        toolTip1.SetToolTip(linkLblContent3, qestion);
                        break;
                    case 3:

                        linkLblContent4.Text = qestion;
                        linkLblContent4.Links.Add(0, qestion.Length, path + Resources.helpFileHtm + "#_Toc" + link);
                        toolTip1.SetToolTip(linkLblContent4, qestion);
                        break;
                    default: break;
                }
            }
            // The next link is not hidden here: showSearchContent made it visible again, and
            // stepping back always leaves later matches.
            if (_firstPage == 0)
            {
                linkLblLastPage.Visible = false;
            }
        }
        
        /// <summary>
        /// Reruns the current query and steps forward one page. If the search text changed since
        /// the last search, the page is taken from the new match list at the old offset.
        /// </summary>
        void linkLblNextPage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            showSearchContent();
            string xmlFilePath = "../../help/" + Resources.helpFileXml;
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(xmlFilePath);
            XmlNodeList searchedNodes = doc.SelectNodes("//help/question[contains(.," + toXPathLiteral(txtSearch.Text.ToString()) + ")]");

            // Advances before filling, so the loop shows matches `_firstPage` to `_firstPage + 3`.
            _firstPage = _firstPage + 4;
            linkLblContent1.Links.Clear();
            linkLblContent2.Links.Clear();
            linkLblContent3.Links.Clear();
            linkLblContent4.Links.Clear();
            linkLblContent1.Text = "";
            linkLblContent2.Text = "";
            linkLblContent3.Text = "";
            linkLblContent4.Text = "";
            int num;
            string qestion;
            string path = System.IO.Path.GetFullPath("../../help/");
            int i;
            for (i = _firstPage; i < searchedNodes.Count && i < 4 + _firstPage; i++)
            {
                num = Convert.ToInt32(searchedNodes[i].ParentNode.ChildNodes[0].InnerText.ToString());
                qestion = "* " + searchedNodes[i].ParentNode.ChildNodes[1].InnerText.ToString();
                string link;

                link = (num + Convert.ToInt32(Resources.helpFileStartLink)).ToString();

                switch (i % 4)
                {
                    case 0:

                        linkLblContent1.Text = qestion;
                        linkLblContent1.Links.Add(0, qestion.Length, path + Resources.helpFileHtm + "#_Toc" + link);
                        toolTip1.SetToolTip(linkLblContent1, qestion);
                        break;
                    case 1:
                        linkLblContent2.Text = qestion;
                        linkLblContent2.Links.Add(0, qestion.Length, path + Resources.helpFileHtm + "#_Toc" + link);
                        toolTip1.SetToolTip(linkLblContent2, qestion);
                        break;
                    case 2:
                        linkLblContent3.Text = qestion;
                        linkLblContent3.Links.Add(0, qestion.Length, path + Resources.helpFileHtm + "#_Toc" + link);
                        toolTip1.SetToolTip(linkLblContent3, qestion);
                        break;
                    case 3:
                        linkLblContent4.Text = qestion;
                        linkLblContent4.Links.Add(0, qestion.Length, path + Resources.helpFileHtm + "#_Toc" + link);
                        toolTip1.SetToolTip(linkLblContent4, qestion);
                        break;
                    default: break;
                }

            }

            // i reaches Count when the last match is on this page, and passes it when the search
            // text was edited to fewer matches. For example, with 10 matches and _firstPage 8,
            // slots 1–2 are filled, i ends at 10, and next is hidden.
            if (i >= searchedNodes.Count)
            {
                linkLblNextPage.Visible = false;
            }
        }
        /// <summary>
        /// Reverses showSearchContent, hiding the paging and result links and showing the given
        /// text in lblTip instead.
        /// </summary>
        private void showTipContent(string content)
        {
            lblTip.Visible = true;
            linkLblLastPage.Visible = false;
            linkLblNextPage.Visible = false;
            linkLblContent1.Visible = false;
            linkLblContent2.Visible = false;
            linkLblContent3.Visible = false;
            linkLblContent4.Visible = false;

            lblTip.Text = content;
        }

        /// <summary>
        /// Starts a new search from the first match. With no matches, all four slots stay blank and
        /// both paging links end up hidden.
        /// </summary>
        void btnOk_Click(object sender, EventArgs e)
        {
            showSearchContent();
            string xmlFilePath = "../../help/" + Resources.helpFileXml;
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(xmlFilePath);
            int num;
            string qestion;
            string path = System.IO.Path.GetFullPath("../../help/");
            XmlNodeList searchedNodes = doc.SelectNodes("//help/question[contains(.," + toXPathLiteral(txtSearch.Text.ToString()) + ")]");
            _firstPage = 0;
            // Hides both paging links early when fewer than four entries match; the checks after
            // the loop cover the remaining counts.
            if (searchedNodes.Count < 4)
            {
                linkLblLastPage.Visible = false;
                linkLblNextPage.Visible = false;
            }
            linkLblContent1.Links.Clear();
            linkLblContent2.Links.Clear();
            linkLblContent3.Links.Clear();
            linkLblContent4.Links.Clear();
            linkLblContent1.Text = "";
            linkLblContent2.Text = "";
            linkLblContent3.Text = "";
            linkLblContent4.Text = "";

            int i;
            for (i = 0; i < searchedNodes.Count && i < 4; i++)
            {
                num = Convert.ToInt32(searchedNodes[i].ParentNode.ChildNodes[0].InnerText.ToString());
                qestion = "* " + searchedNodes[i].ParentNode.ChildNodes[1].InnerText.ToString();
                string link;

                link = (num + Convert.ToInt32(Resources.helpFileStartLink)).ToString();

                // The page starts at 0 here, so the loop index is itself the slot number.
                switch (i)
                {
                    case 0:

                        linkLblContent1.Text = qestion;
                        linkLblContent1.Links.Add(0, qestion.Length, path + Resources.helpFileHtm + "#_Toc" + link);
                        toolTip1.SetToolTip(linkLblContent1, qestion);
                        break;
                    case 1:

                        linkLblContent2.Text = qestion;
                        linkLblContent2.Links.Add(0, qestion.Length, path + Resources.helpFileHtm + "#_Toc" + link);
                        toolTip1.SetToolTip(linkLblContent2, qestion);
                        break;
                    case 2:

                        linkLblContent3.Text = qestion;
                        linkLblContent3.Links.Add(0, qestion.Length, path + Resources.helpFileHtm + "#_Toc" + link);
                        toolTip1.SetToolTip(linkLblContent3, qestion);
                        break;
                    case 3:

                        linkLblContent4.Text = qestion;
                        linkLblContent4.Links.Add(0, qestion.Length, path + Resources.helpFileHtm + "#_Toc" + link);
                        toolTip1.SetToolTip(linkLblContent4, qestion);
                        break;
                    default: break;
                }

            }

            // The first page never has a previous page.
            linkLblLastPage.Visible = false;
            // With exactly 4 matches, i stops at 4, which equals Count, so next is hidden. With 9
            // matches, i also stops at 4 and next stays visible.
            if (i == searchedNodes.Count)
            {
                linkLblNextPage.Visible = false;
            }
        }

        /// <summary>
        /// LinkData is the path-plus-anchor string set by Links.Add in the search handlers.
        /// </summary>
        void linkLblContent_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string path = e.Link.LinkData.ToString();
            CommonLib.visitHypelinkWithDefaultBrowser(path);
        }
    }
}
