/*
 * Builds the course navigation tree: a root node 我的课程 with value 0, every class whose parent is 0
 * under it, and each of those classes' direct children below. Page_Load adds the top level and
 * calls InitTreeNode once per top-level class; InitTreeNode does not recurse, so deeper classes
 * are not shown. Every node opens in the main_right frame, linking to Default.aspx when Type is 1
 * and to ApplicationCourese.aspx otherwise.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EvreTix.BLL;

public partial class User_Questions_TreeNode : System.Web.UI.Page
{
    protected B_Exam_Sys_Questions bq = new B_Exam_Sys_Questions();
    private B_Exam_Class bclass = new B_Exam_Class();

    protected void Page_Load(object sender, EventArgs e)
    {
        DataTable dt = bclass.GetSelectByC_ClassId(0);
        TreeNode newNode = new TreeNode();
        newNode.Value = "0";
        newNode.Text = "我的课程";
        newNode.ToolTip = "我的课程";
        tvNav.Nodes.Add(newNode);
        // Depth 2 keeps the root and its children expanded, so all three levels are visible on
        // load.
        tvNav.ExpandDepth = 2;
        // Clicking the root only toggles it instead of navigating.
        newNode.SelectAction = TreeNodeSelectAction.Expand;
        if (dt != null)
        {
            foreach (DataRow dr in dt.Rows)
            {
                TreeNode node = new TreeNode();
                node.Value = dr["C_Id"].ToString();
                node.Text = dr["C_ClassName"].ToString();
                int Type = EvreTix.Common.DataConverter.CLng(Request.QueryString["Type"]);
                if (Type == 1)
                {
                    node.NavigateUrl = "Default.aspx?c_id=" + dr["C_Id"].ToString();
                }
                else
                {
                    node.NavigateUrl = "ApplicationCourese.aspx?c_id=" + dr["C_Id"].ToString();
                }
                node.ToolTip = dr["C_ClassName"].ToString();
                node.Target = "main_right";
                newNode.ChildNodes.Add(node);
                // Child nodes are filled from classes whose parent is this class's C_Id.
                InitTreeNode(node.ChildNodes, EvreTix.Common.DataConverter.CLng(dr["C_Id"]));
            }
        }
    }
    public void InitTreeNode(TreeNodeCollection Nds, int ParentID)
    {
        TreeNode node;
        DataTable dt = bclass.GetSelectByC_ClassId(ParentID);
        foreach (DataRow dr in dt.Rows)
        {
            node = new TreeNode();
            node.Value = dr["C_Id"].ToString();
            node.Text = dr["C_ClassName"].ToString();
            int Type = EvreTix.Common.DataConverter.CLng(Request.QueryString["Type"]);
            if (Type == 1)
            {
                node.NavigateUrl = "Default.aspx?c_id=" + dr["C_Id"].ToString();
            }
            else
            {
                node.NavigateUrl = "ApplicationCourese.aspx?c_id=" + dr["C_Id"].ToString();
            }
            node.ToolTip = dr["C_ClassName"].ToString();
            node.Target = "main_right";
            Nds.Add(node);
        }
        if (dt != null)
        {
            // The table is released once its rows have been copied into nodes.
            dt.Dispose();
        }
    }
}
