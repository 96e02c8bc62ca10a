namespace SmartAttendantConsole
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Diagnostics;
    using System.Windows.Forms;
    using System.Collections;
    using System.Text;
    using System.Threading;
    using System.Text.RegularExpressions;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using SmartAttendantConsole.Data;
    using SmartAttendantConsole.SELDALIO;
    using MWControls;
    using MWCommon;

    public class PhoneBookFrm : System.Windows.Forms.Form
    {
        #region Public Event

        // 연락처 추가할때
        public delegate void m_evtTreeNodeAdd(TreeNodeCollection oTreeNodes, TreeNode oNode);

        // 연락처 추가할때
        public delegate void m_evtTreeNodeAddEx(MWTreeView oTreeView, TreeNode oNode);

        // Child 연락처 추가할때
        public delegate void m_evtChildTreeNodeAdd(TreeNode oParentTreeNode, TreeNode oChildTreeNode);

        // 연락처 삭제할때
        public delegate void m_evtTreeNodeDelete(TreeNodeCollection oTreeNodes, TreeNode oNode);

        // 연락처 삭제할때
        public delegate void m_evtTreeNodeDeleteEx(MWTreeView oTreeView, TreeNode oNode);

        // Child 연락처 삭제할때
        public delegate void m_evtChildTreeNodeDelete(TreeNode oParentTreeNod, TreeNode oChildTreeNode);

        // 디스플레이 조건문에 따른 node의 imageindex를 조정
        public delegate void m_evtNodeUpdate(TreeNode oTreeNode, string sNodeName, int nImageIndex);

        // ContactList Load
        public delegate void m_evtLoadPhoneBook();

        // ContactList ExpandAll
        public delegate void m_evtContactListExpandAll();

        #endregion
        private const int WM_QUERYENDSESSION = 0x0011;
        private bool endSessionPending;
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.Style = cp.Style & ~0x00C00000;
                return cp;
            }
        }
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_QUERYENDSESSION)
            {
                endSessionPending = true;
            }
            base.WndProc(ref m);
        }
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            if (endSessionPending)
            {
                e.Cancel = false;
            }
            else
            {
                e.Cancel = true;
                // Hide this form instead of closing it
                this.Visible = false;
            }
            endSessionPending = false;
            base.OnClosing(e); 
        }
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Application.Exit closes this form too
            if (e.CloseReason == CloseReason.ApplicationExitCall)
            {
                e.Cancel = false;
            }
            base.OnFormClosing(e);
        }
        
        private void LoadBitmap()
        {
            m_bmpClose_normal = new Bitmap(this.GetType(), "Image.PhoneBookFrm.Close_N.bmp");
            m_bmpClose_hover = new Bitmap(this.GetType(), "Image.PhoneBookFrm.Close_O.bmp");
            m_bmpClose_down = new Bitmap(this.GetType(), "Image.PhoneBookFrm.Close_D.bmp");
        }

        private void InitBitmap()
        {
            BitmapRegion.CreateControlRegion(m_btnClose, m_bmpClose_normal);
        }

        private void ButtonDownBitmap(object sender)
        {
            if (sender == m_btnClose)
            {
                BitmapRegion.CreateControlRegion(m_btnClose, m_bmpClose_down);
            }
        }

        private void ButtonHoverBitmap(object sender)
        {
            if (sender == m_btnClose)
            {
                BitmapRegion.CreateControlRegion(m_btnClose, m_bmpClose_hover);
            }
        }

        private void ButtonNormalBitmap(object sender)
        {
            if (sender == m_btnClose)
            {
                BitmapRegion.CreateControlRegion(m_btnClose, m_bmpClose_normal);
            }
        }

        private void Button_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ButtonDownBitmap(sender);
        }

        private void Button_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ButtonNormalBitmap(sender);
        }
        private void Button_MouseEnter(object sender, EventArgs e)
        {
            ButtonHoverBitmap(sender);
        }

        private void Button_MouseLeave(object sender, EventArgs e)
        {
            ButtonNormalBitmap(sender);
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            Logger.Info("UI", this.ClientSize.Width + ":" + this.ClientSize.Height);
            Rectangle rect1 = new Rectangle(0,8,this.ClientSize.Width,this.ClientSize.Height-16);
            Rectangle rect2 = new Rectangle(8,0,this.ClientSize.Width-16,8);
            Rectangle rect3 = new Rectangle(8,this.ClientSize.Height-8,this.ClientSize.Width-16,this.ClientSize.Height);
            Region re = new Region(rect1);
            re.Union(rect2);
            re.Union(rect3);
            System.Drawing.Drawing2D.GraphicsPath gp1 = new System.Drawing.Drawing2D.GraphicsPath();
            gp1.AddCurve(new Point[]{ 
              new Point(0,8),
              new Point(2,4),
              new Point(4,2),
              new Point(6,1),
              new Point(8,0),
              new Point(8,8),
              new Point(0,8)
            }, 0, 5, 0.9F);
            gp1.CloseFigure();
            re.Union(gp1);
            System.Drawing.Drawing2D.GraphicsPath gp2 = new System.Drawing.Drawing2D.GraphicsPath();
            gp2.AddCurve(new Point[]{ 
              new Point(this.ClientSize.Width-8,0),
              new Point(this.ClientSize.Width-6,1),
              new Point(this.ClientSize.Width-4,3),
              new Point(this.ClientSize.Width-2,5),
              new Point(this.ClientSize.Width-1,7),
              new Point(this.ClientSize.Width,8),
              new Point(this.ClientSize.Width-8,8),
              new Point(this.ClientSize.Width-8,0)
            }, 0, 6, 0.9F);
            gp2.CloseFigure();
            re.Union(gp2);
            System.Drawing.Drawing2D.GraphicsPath gp3 = new System.Drawing.Drawing2D.GraphicsPath();
            gp3.AddCurve(new Point[]{ 
              new Point(0,this.ClientSize.Height-8),
              new Point(2,this.ClientSize.Height-4),
              new Point(4,this.ClientSize.Height-2),
              new Point(6,this.ClientSize.Height-1),
              new Point(8,this.ClientSize.Height),
              new Point(8,this.ClientSize.Height-8),
              new Point(0,this.ClientSize.Height-8)
            }, 0, 5, 0.9F);
            gp3.CloseFigure();
            re.Union(gp3);
            System.Drawing.Drawing2D.GraphicsPath gp4 = new System.Drawing.Drawing2D.GraphicsPath();
            gp4.AddCurve(new Point[]{ 
              new Point(this.ClientSize.Width-8,this.ClientSize.Height),
              new Point(this.ClientSize.Width-6,this.ClientSize.Height-1),
              new Point(this.ClientSize.Width-4,this.ClientSize.Height-2),
              new Point(this.ClientSize.Width-2,this.ClientSize.Height-5),
              new Point(this.ClientSize.Width-1,this.ClientSize.Height-7),
              new Point(this.ClientSize.Width,this.ClientSize.Height-8),
              new Point(this.ClientSize.Width-8,this.ClientSize.Height-8),
              new Point(this.ClientSize.Width-8,this.ClientSize.Height)
            }, 0, 6, 0.9F);
            gp4.CloseFigure();
            re.Union(gp4);
            this.Region = re;
        }
        #region 공용 메소드 모음
        
        /// <summary>
        /// 연락처 내용을 추가 또는 변경등을 할때, 동기화 문제를 해결하기 위해서 Invoke메소드를 호출하여 작업을 하게된다.
        /// Windows메시지를 이용하기때문에 처리가 늦은 단점이지만 동기화 문제는 해결할수있다.
        /// </summary>
        public void LoadPhoneBook()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new m_evtLoadPhoneBook(this.LoadPhoneBook));
            }
            else
            {
                m_tvPrvAddressList.BeginUpdate();
                m_tvPrvAddressList.Nodes.Clear();
                m_tvPrvAddressList.EndUpdate();

                ArrayList arrContact = m_oExPrivateListManager.GetComplatedUserList();
                for (int i = 0; i < arrContact.Count; i++)
                {
                    AddTreeNodeEx(m_tvPrvAddressList, (TreeNode)arrContact[i]);
                }
                ContactLIstExpandAll();
            }
        }

        /// <summary>
        /// 연락처 내용을 추가 또는 변경등을 할때, 동기화 문제를 해결하기 위해서 Invoke메소드를 호출하여 작업을 하게된다.
        /// Windows메시지를 이용하기때문에 처리가 늦은 단점이지만 동기화 문제는 해결할수있다.
        /// </summary>
        /// <param name="oTreeNodes">    연락처내용을 처리하는 TreeNodeCollection 변수</param>
        /// <param name="oNode">        TreeNodeCollection 변수에 추가되거나 변경을 할 TreeNode </param>
        private void AddTreeNode(TreeNodeCollection oTreeNodes, TreeNode oNode)
        {
            if (this.InvokeRequired)
            {
                m_evtTreeNodeAdd evt = new m_evtTreeNodeAdd(this.AddTreeNode);
                object[] arg = new object[2];
                arg[0] = oTreeNodes;
                arg[1] = oNode;
                this.BeginInvoke(evt, arg);
            }
            else
            {
                oTreeNodes.Add(oNode);
            }
        }

        /// <summary>
        /// 연락처 내용을 추가 또는 변경등을 할때, 동기화 문제를 해결하기 위해서 Invoke메소드를 호출하여 작업을 하게된다.
        /// Windows메시지를 이용하기때문에 처리가 늦은 단점이지만 동기화 문제는 해결할수있다.
        /// </summary>
        /// <param name="oTreeNodes">    연락처내용을 처리하는 TreeNodeCollection 변수</param>
        /// <param name="oNode">        TreeNodeCollection 변수에 추가되거나 변경을 할 TreeNode </param>
        private void DeleteTreeNode(TreeNodeCollection oTreeNodes, TreeNode oNode)
        {
            if (this.InvokeRequired)
            {
                m_evtTreeNodeDelete evt = new m_evtTreeNodeDelete(this.DeleteTreeNode);
                object[] arg = new object[2];
                arg[0] = oTreeNodes;
                arg[1] = oNode;
                this.BeginInvoke(evt, arg);
            }
            else
            {
                oTreeNodes.Remove(oNode);
            }
        }

        /// <summary>
        /// 연락처 내용을 추가 또는 변경등을 할때, 동기화 문제를 해결하기 위해서 Invoke메소드를 호출하여 작업을 하게된다.
        /// Windows메시지를 이용하기때문에 처리가 늦은 단점이지만 동기화 문제는 해결할수있다.
        /// </summary>
        /// <param name="oTreeView">     연락처내용을 처리하는 TreeView 변수</param>
        /// <param name="oNode">         TreeNodeCollection 변수에 추가되거나 변경을 할 TreeNode </param>
        private void AddTreeNodeEx(MWTreeView oTreeView, TreeNode oNode)
        {
            if (this.InvokeRequired)
            {
                m_evtTreeNodeAddEx evt = new m_evtTreeNodeAddEx(this.AddTreeNodeEx);
                object[] arg = new object[2];
                arg[0] = oTreeView;
                arg[1] = oNode;
                this.BeginInvoke(evt, arg);
            }
            else
            {
                oTreeView.BeginUpdate();
                oTreeView.Nodes.Add(oNode);
                oTreeView.EndUpdate();
            }
        }

        /// <summary>
        /// 연락처 내용을 추가 또는 변경등을 할때, 동기화 문제를 해결하기 위해서 Invoke메소드를 호출하여 작업을 하게된다.
        /// Windows메시지를 이용하기때문에 처리가 늦은 단점이지만 동기화 문제는 해결할수있다.
        /// </summary>
        /// <param name="oTreeView">     연락처내용을 처리하는 TreeView 변수</param>
        /// <param name="oNode">        TreeNodeCollection 변수에 추가되거나 변경을 할 TreeNode </param>
        private void DeleteTreeNodeEx(MWTreeView oTreeView, TreeNode oNode)
        {
            if (this.InvokeRequired)
            {
                m_evtTreeNodeDeleteEx evt = new m_evtTreeNodeDeleteEx(this.DeleteTreeNodeEx);
                object[] arg = new object[2];
                arg[0] = oTreeView;
                arg[1] = oNode;
                this.BeginInvoke(evt, arg);
            }
            else
            {
                oTreeView.BeginUpdate();
                oNode.Remove();
                oTreeView.EndUpdate();
            }
        }

        /// <summary>
        /// 연락처 내용을 추가 또는 변경등을 할때, 동기화 문제를 해결하기 위해서 Invoke메소드를 호출하여 작업을 하게된다.
        /// Windows메시지를 이용하기때문에 처리가 늦은 단점이지만 동기화 문제는 해결할수있다.
        /// </summary>
        /// <param name="oParentNode">     자식 Node가 추가될 부모 TreeNode</param>
        /// <param name="oChildNode">      부모 Node에 추가될 TreeNode </param>
        private void AddChildTreeNode(TreeNode oParentNode, TreeNode oChildNode)
        {
            if (this.InvokeRequired)
            {
                m_evtChildTreeNodeAdd evt = new m_evtChildTreeNodeAdd(this.AddChildTreeNode);
                object[] arg = new object[2];
                arg[0] = oParentNode;
                arg[1] = oChildNode;
                this.BeginInvoke(evt, arg);
            }
            else
            {
                oParentNode.TreeView.BeginUpdate();
                oParentNode.Nodes.Add(oChildNode);
                oParentNode.TreeView.EndUpdate();
            }
        }

        /// <summary>
        /// 연락처 교체나 변경등을 할때, 동기화 문제를 해결하기 위해서 Invoke메소드를 호출하여 작업을 하게된다.
        /// Windows메시지를 이용하기때문에 처리가 늦은 단점이지만 동기화 문제는 해결할수있다.
        /// </summary>
        /// <param name="oTreeNode">  선택된 TreeNode</param>
        /// <param name="sNodeName">   TreeNode 변수에 변경될 TreeNode의 이름</param>
        /// <param name="nImageIndex">TreeNode변수에 변경될 TreeNode의 이미지 인덱스</param>
        private void NodeUpdate(TreeNode oTreeNode, string sNodeName, int nImageIndex)
        {
            if (this.InvokeRequired)
            {
                m_evtNodeUpdate evt = new m_evtNodeUpdate(this.NodeUpdate);
                object[] arg = new object[3];
                arg[0] = oTreeNode;
                arg[1] = sNodeName;
                arg[2] = nImageIndex;
                this.BeginInvoke(evt, arg);
            }
            else
            {
                try
                {
                    if (oTreeNode == null)
                    {
                        Logger.Info("UI", "==== NodeUpdate : oTreeNode is null");
                        return;
                    }

                    MWTreeView oTreeView = null;
                    oTreeView = (MWTreeView)oTreeNode.TreeView;

                    if (oTreeView == null)
                    {
                        Logger.Info("UI", "==== NodeUpdate : oTreeView is null");
                        return;
                    }

                    if ((TreeNode)oTreeNode == oTreeView.SelNode)
                    {
                        // Select Node is Remain Deselected
                        oTreeView.DeselectNode(oTreeView.SelNode, true);
                    }

                    NodeInfo oNodeInfo = (NodeInfo)oTreeNode.Tag;

                    if (oNodeInfo == null)
                    {
                        Logger.Info("UI", "==== NodeUpdate : oNodeInfo is null");
                        return;
                    }

                    if (oNodeInfo.IsGroup == false)
                    {
                        UserInfo oUserInfo = (UserInfo)oTreeNode.Tag;
                        oUserInfo.DisplayName = sNodeName;
                    }

                    oTreeNode.TreeView.BeginUpdate();
                    
                    if (sNodeName.Length > 0)
                    {
                        oTreeNode.Text = sNodeName;
                    }

                    if (oNodeInfo.IsGroup == false)
                    {
                        UserInfo pUserInfo = (UserInfo)oTreeNode.Tag;

                        if (pUserInfo == null)
                        {
                            Logger.Info("UI", "==== NodeUpdate : oUserInfo is null");
                            oTreeNode.TreeView.EndUpdate();
                            return;
                        }

                        if (pUserInfo.DisplayStatus != UserStatus.Offline && pUserInfo.DisplayStatus != UserStatus.PPOnline)
                        {
                            if (((UserInfo)(pUserInfo)).IsReservedNotify && ((UserInfo)(pUserInfo)).IsReservedCall)
                            {
                                oTreeNode.ImageIndex = 15;
                                oTreeNode.SelectedImageIndex = 15;
                            }
                            else if (((UserInfo)(pUserInfo)).IsReservedNotify && !((UserInfo)(pUserInfo)).IsReservedCall)
                            {
                                oTreeNode.ImageIndex = 13;
                                oTreeNode.SelectedImageIndex = 13;
                            }
                            else if (!((UserInfo)(pUserInfo)).IsReservedNotify && ((UserInfo)(pUserInfo)).IsReservedCall)
                            {
                                oTreeNode.ImageIndex = 14;
                                oTreeNode.SelectedImageIndex = 14;
                            }
                            else
                            {
                                oTreeNode.ImageIndex = nImageIndex;
                                oTreeNode.SelectedImageIndex = nImageIndex;
                            }
                        }
                        else
                        {
                            oTreeNode.ImageIndex = nImageIndex;
                            oTreeNode.SelectedImageIndex = nImageIndex;
                        }
                    }
                    else
                    {
                        oTreeNode.ImageIndex = nImageIndex;
                        oTreeNode.SelectedImageIndex = nImageIndex;
                    }
                    oTreeNode.TreeView.EndUpdate();
                }
                catch(Exception e)
                {
                    Logger.Error("UI", e.StackTrace);
                    throw e;
                    
                }
            }
        }

        /// <summary>
        /// 개인 연락처에 그룹을 추가하는 메소드
        /// </summary>
        /// <param name="sGroupName"> 추가될 그룹의 이름</param>
        /// <param name="enListType"> 그룹이 추가될 목록의 종류</param>
        private void AddNewGroup(string sGroupName, ListTypes enListType)
        {
            if (enListType == ListTypes.ExtraPrivate)
            {
                TreeNode oNewNode = null;
                string sDn = "ou=" + sGroupName + ",ou=" + m_oAttendantConsoleInfoManager.UserId + ",ou=out_private,ou=addresses,ou=messenger,dc=minetor,dc=com";
                NodeInfo oNodeInfo = new NodeInfo(sDn, sGroupName, true);
                oNewNode = m_oExPrivateListManager.AddNode(oNodeInfo);

                if (oNewNode != null)
                {
                    AddTreeNodeEx(m_tvPrvAddressList, oNewNode);

                    System.Threading.Thread.Sleep(200);
                    if (oNewNode != null)
                    {
                        m_tvPrvAddressList.LabelEdit = true;
                        oNewNode.BeginEdit();
                    }
                    m_oExPrivateListManager.SaveExtraPrivateAddressToLocal();
                }
            }
        }
        #endregion 공용 메소드 모음
        
        #region 개인 연락처관련 주요 메소드 및  이벤트 핸들러 모음

        /// <summary>
        /// 프로그램의 리사이즈를 위한 윈도우 이벤트들을 추가합니다.
        /// </summary>
        private void AddPannelEvent()
        {
            m_pnlTopTopLeft.MouseDown += new MouseEventHandler(m_Pannel_MouseDown);
            m_pnlTopTopLeft.MouseMove += new MouseEventHandler(m_Pannel_MouseMove);
            m_pnlTopTopLeft.MouseUp += new MouseEventHandler(m_Pannel_MouseUp);
            m_pnlTopTopLeft.MouseLeave += new EventHandler(m_Pannel_MouseLeave);

            m_pnlTopTopRight.MouseDown += new MouseEventHandler(m_Pannel_MouseDown);
            m_pnlTopTopRight.MouseMove += new MouseEventHandler(m_Pannel_MouseMove);
            m_pnlTopTopRight.MouseUp += new MouseEventHandler(m_Pannel_MouseUp);
            m_pnlTopTopRight.MouseLeave += new EventHandler(m_Pannel_MouseLeave);

            m_pnlTopTopCenter.MouseDown += new MouseEventHandler(m_Pannel_MouseDown);
            m_pnlTopTopCenter.MouseMove += new MouseEventHandler(m_Pannel_MouseMove);
            m_pnlTopTopCenter.MouseUp += new MouseEventHandler(m_Pannel_MouseUp);
            m_pnlTopTopCenter.MouseLeave += new EventHandler(m_Pannel_MouseLeave);

            m_pnlTopBottomRight.MouseDown += new MouseEventHandler(m_Pannel_MouseDown);
            m_pnlTopBottomRight.MouseMove += new MouseEventHandler(m_Pannel_MouseMove);
            m_pnlTopBottomRight.MouseUp += new MouseEventHandler(m_Pannel_MouseUp);
            m_pnlTopBottomRight.MouseLeave += new EventHandler(m_Pannel_MouseLeave);

            m_pnlTopBottomLeft.MouseDown += new MouseEventHandler(m_Pannel_MouseDown);
            m_pnlTopBottomLeft.MouseMove += new MouseEventHandler(m_Pannel_MouseMove);
            m_pnlTopBottomLeft.MouseUp += new MouseEventHandler(m_Pannel_MouseUp);
            m_pnlTopBottomLeft.MouseLeave += new EventHandler(m_Pannel_MouseLeave);


            m_pnlBottomTopLeft.MouseDown += new MouseEventHandler(m_Pannel_MouseDown);
            m_pnlBottomTopLeft.MouseMove += new MouseEventHandler(m_Pannel_MouseMove);
            m_pnlBottomTopLeft.MouseUp += new MouseEventHandler(m_Pannel_MouseUp);
            m_pnlBottomTopLeft.MouseLeave += new EventHandler(m_Pannel_MouseLeave);

            m_pnlBottomTopRight.MouseDown += new MouseEventHandler(m_Pannel_MouseDown);
            m_pnlBottomTopRight.MouseMove += new MouseEventHandler(m_Pannel_MouseMove);
            m_pnlBottomTopRight.MouseUp += new MouseEventHandler(m_Pannel_MouseUp);
            m_pnlBottomTopRight.MouseLeave += new EventHandler(m_Pannel_MouseLeave);

            m_pnlBottomBottomLeft.MouseDown += new MouseEventHandler(m_Pannel_MouseDown);
            m_pnlBottomBottomLeft.MouseMove += new MouseEventHandler(m_Pannel_MouseMove);
            m_pnlBottomBottomLeft.MouseUp += new MouseEventHandler(m_Pannel_MouseUp);
            m_pnlBottomBottomLeft.MouseLeave += new EventHandler(m_Pannel_MouseLeave);

            m_pnlBottomBottomCenter.MouseDown += new MouseEventHandler(m_Pannel_MouseDown);
            m_pnlBottomBottomCenter.MouseMove += new MouseEventHandler(m_Pannel_MouseMove);
            m_pnlBottomBottomCenter.MouseUp += new MouseEventHandler(m_Pannel_MouseUp);
            m_pnlBottomBottomCenter.MouseLeave += new EventHandler(m_Pannel_MouseLeave);

            m_pnlBottomBottomRight.MouseDown += new MouseEventHandler(m_Pannel_MouseDown);
            m_pnlBottomBottomRight.MouseMove += new MouseEventHandler(m_Pannel_MouseMove);
            m_pnlBottomBottomRight.MouseUp += new MouseEventHandler(m_Pannel_MouseUp);
            m_pnlBottomBottomRight.MouseLeave += new EventHandler(m_Pannel_MouseLeave);
        }

        private void m_Pannel_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                m_oPointRect.X = e.X;
                m_oPointRect.Y = e.Y;
            }
            Control sendCtrl = sender as Control;

            Control parent = sendCtrl;
            Point pt = new Point(e.X, e.Y);
            while (true)
            {
                if (parent.Handle == m_pnlTop.Handle || parent.Handle == m_pnlBottom.Handle)
                {
                    pt.X = pt.X + parent.Location.X;
                    pt.Y = pt.Y + parent.Location.Y;
                    break;
                }
                else
                {
                    pt.X = pt.X + parent.Location.X;
                    pt.Y = pt.Y + parent.Location.Y;
                    parent = parent.Parent;
                }
            }

            MouseEventArgs mea = new MouseEventArgs(e.Button, e.Clicks, pt.X, pt.Y, e.Delta);

            Form_MouseDown(this, mea);
        }

        private void m_Pannel_MouseMove(object sender, MouseEventArgs e)
        {
            Control sendCtrl = sender as Control;

            Control parent = sendCtrl;
            Point pt = new Point(e.X, e.Y);
            while (true)
            {
                if (parent.Handle == m_pnlTop.Handle || parent.Handle == m_pnlBottom.Handle)
                {
                    pt.X = pt.X + parent.Location.X;
                    pt.Y = pt.Y + parent.Location.Y;
                    break;
                }
                else
                {
                    pt.X = pt.X + parent.Location.X;
                    pt.Y = pt.Y + parent.Location.Y;
                    parent = parent.Parent;
                }
            }

            MouseEventArgs mea = new MouseEventArgs(e.Button, e.Clicks, pt.X, pt.Y, e.Delta);

            Form_MouseMove(this, mea);
        }

        private void m_Pannel_MouseUp(object sender, MouseEventArgs e)
        {
            Control sendCtrl = sender as Control;

            Control parent = sendCtrl;
            Point pt = new Point(e.X, e.Y);
            while (true)
            {
                if (parent.Handle == m_pnlTop.Handle || parent.Handle == m_pnlBottom.Handle)
                {
                    pt.X = pt.X + parent.Location.X;
                    pt.Y = pt.Y + parent.Location.Y;
                    break;
                }
                else
                {
                    pt.X = pt.X + parent.Location.X;
                    pt.Y = pt.Y + parent.Location.Y;
                    parent = parent.Parent;
                }
            }

            MouseEventArgs mea = new MouseEventArgs(e.Button, e.Clicks, pt.X, pt.Y, e.Delta);

            Form_MouseUp(this, mea);
        }

        private void m_Pannel_MouseLeave(object sender, System.EventArgs e)
        {
            Form_MouseLeave(this, e);
        }

        /// <summary>
        /// 폼의 위치가 변경될때 호출됩니다.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form_Move(object sender, EventArgs e)
        {
            
        }
        #endregion 개인 연락처관련 주요 메소드 및  이벤트 핸들러 모음구역
        #region 모음
        Point m_oPointRect = new Point(0, 0);

        private int mousePosX = -1;
        private int mousePosY = -1;

        private int m_nMouseRegion = 10;
        private int m_nConerMouseRegion = 10;
        private int m_nTop = 25;

        private void Form_MouseDown(object sender, MouseEventArgs e)
        {
            // 처음마우스 win form 안에 클릭했는지 판단
            if (new Rectangle(m_nMouseRegion, m_nMouseRegion, this.Width - m_nMouseRegion * 2, m_nTop).Contains(e.X, e.Y))
            {
                m_bIsMoving = true;
                moveMouseDown(sender, e);
                return;
            }

            // 처음 마우스가 win form resize region안에서 방생했는지 판단
            if (new Rectangle(0, 0, this.Width, m_nMouseRegion).Contains(e.X, e.Y)
                || new Rectangle(0, 0, m_nMouseRegion, this.Height).Contains(e.X, e.Y)
                || new Rectangle(this.Width - m_nMouseRegion, 0, m_nMouseRegion, this.Height).Contains(e.X, e.Y)
                || new Rectangle(0, this.Height - m_nMouseRegion, this.Width, m_nMouseRegion).Contains(e.X, e.Y))
            {
                m_bIsMoving = false;
                resizeMouseDown(sender, e);
            }
        }

        private void Form_MouseMove(object sender, MouseEventArgs e)
        {
            // moving or resizing
            if (m_bIsMoving)
            {
                moveMouseMove(sender, e);
            }
            else
            {
                resizeMouseMove(sender, e);
            }
        }

        /// <summary>
        /// 폼의 리사이즈시 Form_Move를 호출합니다.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form_Resize(object sender, EventArgs e)
        {
            Form_Move(sender, e);
        }

        private void Form_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
            m_enResizeType = ResizeType.NONE;
            mousePosX = -1;
            mousePosY = -1;
            m_bIsMouseDown =  false;        
        }

        private void Form_MouseUp(object sender, MouseEventArgs e)
        {
            if (m_bIsMoving)
            {
                moveMouseUp(sender, e);
            }
            else
            {
                resizeMouseUp(sender, e);
                this.Invalidate();
            }
            this.Cursor = Cursors.Default;
            m_enResizeType = ResizeType.NONE;
            mousePosX = -1;
            mousePosY = -1;
            m_bIsMouseDown = false;
            m_bIsMoving = false;        
        }

        /// <summary>
        /// set window's size and position
        /// </summary>
        public void formResizing()
        {
            while (m_bIsMouseDown)
            {
                if (m_oFormRect.Width < MinimumSize.Width) m_oFormRect.Width = MinimumSize.Width;
                if (m_oFormRect.Height < MinimumSize.Height) m_oFormRect.Height = MinimumSize.Height;

                m_oShadowForm.setFormBound(m_oFormRect.X, m_oFormRect.Y, m_oFormRect.Width, m_oFormRect.Height);
                System.Threading.Thread.Sleep(50);
            }
        }

        /// <summary>
        /// 폼의 경계선 이미지의 visible을 조절합니다.
        /// </summary>
        /// <param name="flag">set form's visible</param>
        public void setFormVisible(bool flag)
        {
            if (flag)
            {
                m_oShadowForm.Show();
            }
            else
            {
                m_oShadowForm.Hide();
            }
        }

        /// <summary>
        /// 폼 경계선 이미지의 visiblie로 설정하고 스레드를 실행하는 함수입니다.
        /// </summary>
        public void formStartThread()
        {
            m_oShadowForm.Show();
            startThread();
        }

        /// <summary>
        /// 폼 경계선(이미지)를 드래그 해서 일정방향으로 움직이게하는 함수입니다.
        /// </summary>
        public void startThread()
        {
            Thread thr = new Thread(new ThreadStart(this.formResizing));
            thr.Priority = ThreadPriority.Highest;
            thr.Name = "FormResizing";
            thr.Start();
        }

        /// <summary>
        /// set form rect for resizing
        /// </summary>
        public void setFormRect(Rectangle rect)
        {
            m_oFormRect = rect;
        }

        /// <summary>
        /// Mouse Down과 Mouse UP이벤트의 홀수 실행을 방지하기위하여 MouseDown이나 MouseUp이 실행중인지 체크하는 함수입니다.
        /// </summary>
        /// <param name="flag"></param>
        public void setIsMouseDown(bool flag)
        {
            m_bIsMouseDown = flag;
        }

        private void moveMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button.Equals(MouseButtons.Right))	return;

            mousePosX = e.X;
            mousePosY = e.Y;

            if (this.WindowState == FormWindowState.Normal && m_bIsFullScreen == false)
            {
                m_bIsMouseDown = true;

                mousePosX = e.X;
                mousePosY = e.Y;

                m_oFormRect = new Rectangle(this.Bounds.X, this.Bounds.Y, this.Width, this.Height);
            }
        }

        public Rectangle getMinimizeSize()
        {
            Rectangle size = new Rectangle(0, 0, 370, 350);
            return size;
        }

        private void moveMouseMove(object sender, MouseEventArgs e)
        {
            if (m_bIsMouseDown == false)
            {
                return;
            }

            // Mouse Position가 같으면 빠져나간다.
            if (mousePosX == e.X && mousePosY == e.Y)
            {
                return;
            }

            int sub_x = e.X - mousePosX;
            int sub_y = e.Y - mousePosY;

            if (m_bIsStartThread == false)
            {
                m_bIsStartThread = true;
                m_oFormRect = new Rectangle(this.Bounds.X, this.Bounds.Y, this.Width, this.Height);
                formStartThread();
                return;
            }

            m_oFormRect = new Rectangle(this.Bounds.X + sub_x, this.Bounds.Y + sub_y, this.Width, this.Height);
            m_oShadowForm.Show();
        }

        private void moveMouseUp(object sender, MouseEventArgs e)
        {
            if (m_bIsMouseDown == false)
            {
                m_oShadowForm.Hide();
                m_bIsStartThread = false;
                return;
            }

            m_bIsMouseDown = false;

            if (mousePosX == e.X && mousePosY == e.Y)
            {
                m_oShadowForm.Hide();
                m_bIsStartThread = false;
                mousePosX = 0;
                mousePosY = 0;
                return;
            }

            int sub_x = e.X - mousePosX;
            int sub_y = e.Y - mousePosY;

            m_oShadowForm.Hide();
            this.SetBounds(this.Bounds.X + sub_x, this.Bounds.Y + sub_y, this.Width, this.Height);

            m_bIsStartThread = false;
            mousePosX = 0;
            mousePosY = 0;
        }

        private void resizeMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button.Equals(MouseButtons.Right)) return;
            if (m_bIsFullScreen) return;

            m_bIsMouseDown = true;

            mousePosX = e.X;
            mousePosY = e.Y;

            mousePosX = e.X;
            mousePosY = e.Y;

            startThread();
        }

        private void resizeMouseMove(object sender, MouseEventArgs e)
        {
            if (m_bIsFullScreen) return;

            if (!m_bIsMouseDown)
            {
                // 마우스 모양 바꾸기
                if (e.X < m_nConerMouseRegion && e.Y < m_nConerMouseRegion)
                {
                    this.Cursor = Cursors.SizeNWSE;
                    m_enResizeType = ResizeType.LEFT_TOP_CORNER;
                }
                else if (e.X > this.Width - m_nConerMouseRegion && e.Y < m_nConerMouseRegion)
                {
                    this.Cursor = Cursors.SizeNESW;
                    m_enResizeType = ResizeType.RIGHT_TOP_CORNER;
                }
                else if (e.X < m_nConerMouseRegion && e.Y > this.Height - m_nConerMouseRegion)
                {
                    this.Cursor = Cursors.SizeNESW;
                    m_enResizeType = ResizeType.LEFT_BOTTOM_CORNER;
                }
                else if (e.X > this.Width - m_nConerMouseRegion && e.Y > this.Height - m_nConerMouseRegion)
                {
                    this.Cursor = Cursors.SizeNWSE;
                    m_enResizeType = ResizeType.RIGHT_BOTTOM_CORNER;
                }
                else if (e.Y < m_nMouseRegion)
                {
                    this.Cursor = Cursors.SizeNS;
                    m_enResizeType = ResizeType.TOP;
                }
                else if (e.X < m_nMouseRegion)
                {
                    this.Cursor = Cursors.SizeWE;
                    m_enResizeType = ResizeType.LEFT;
                }
                else if (e.X > this.Width - m_nMouseRegion)
                {
                    this.Cursor = Cursors.SizeWE;
                    m_enResizeType = ResizeType.RIGHT;
                }
                else if (e.Y > this.Height - m_nMouseRegion)
                {
                    this.Cursor = Cursors.SizeNS;
                    m_enResizeType = ResizeType.BOTTOM;
                }
                else
                {
                    this.Cursor = Cursors.Default;
                    m_enResizeType = ResizeType.NONE;
                }
                return;
            }

            if (m_enResizeType == ResizeType.LEFT_TOP_CORNER)
            {
                int x = mousePosX - e.X;
                int y = mousePosY - e.Y;
                m_oFormRect = new Rectangle(new Point(this.Bounds.X - x, this.Bounds.Y - y), new Size(this.Width + x, this.Height + y));
            }
            else if (m_enResizeType == ResizeType.RIGHT_TOP_CORNER)
            {
                int x = e.X - mousePosX;
                int y = mousePosY - e.Y;
                m_oFormRect = new Rectangle(new Point(this.Bounds.X, this.Bounds.Y - y), new Size(this.Width + x, this.Height + y));
            }
            else if (m_enResizeType == ResizeType.LEFT_BOTTOM_CORNER)
            {
                int x = mousePosX - e.X;
                int y = e.Y - mousePosY;
                m_oFormRect = new Rectangle(new Point(this.Bounds.X - x, this.Bounds.Y), new Size(this.Width + x, this.Height + y));
            }
            else if (m_enResizeType == ResizeType.RIGHT_BOTTOM_CORNER)
            {
                m_oFormRect = new Rectangle(new Point(this.Bounds.X, this.Bounds.Y), new Size(e.X , e.Y));
            }
            else if (m_enResizeType == ResizeType.TOP)
            {
                int y = mousePosY - e.Y;
                m_oFormRect = new Rectangle(new Point(this.Bounds.X, this.Bounds.Y - y), new Size(this.Width, this.Height + y));
            }
            else if (m_enResizeType == ResizeType.LEFT)
            {
                int x = mousePosX - e.X;
                m_oFormRect = new Rectangle(new Point(this.Bounds.X - x, this.Bounds.Y), new Size(this.Width + x, this.Height));
            }
            else if (m_enResizeType == ResizeType.RIGHT)
            {
                int x = e.X - mousePosX;
                m_oFormRect = new Rectangle(new Point(this.Bounds.X, this.Bounds.Y), new Size(this.Width + x, this.Height));
            }
            else if (m_enResizeType == ResizeType.BOTTOM)
            {
                int y = e.Y - mousePosY;
                m_oFormRect = new Rectangle(new Point(this.Bounds.X, this.Bounds.Y), new Size(this.Width, this.Height + y));
            }

            if (m_enResizeType !=  ResizeType.NONE)
            {
                m_oShadowForm.Show();
            }
        }

        private void resizeMouseUp(object sender, MouseEventArgs e)
        {
            bool vis = m_oShadowForm.Visible;
            m_oShadowForm.Hide();
            m_bIsStartThread = false;
            m_enResizeType = ResizeType.NONE;
            mousePosX = -1;
            mousePosY = -1;
            m_bIsMouseDown = false;
            this.Cursor = Cursors.Default;

            if (mousePosX == e.X && mousePosY == e.Y)
            {
                return;
            }

            if (vis)
            {
                this.SetBounds(m_oShadowForm.Bounds.X, m_oShadowForm.Bounds.Y, m_oShadowForm.Width, m_oShadowForm.Height);   
            }   
        }
        #endregion 모음

        #region 개인 연락처 List관련 이벤트 모음

        private UserListManager m_oExPrivateListManager;
        private AttendantConsoleInfoManager m_oAttendantConsoleInfoManager;

        private bool m_bIsMouseDown;
        private ResizeType m_enResizeType;
        private bool m_bIsMoving;
        private FormResizeShape m_oShadowForm;
        private Rectangle m_oFormRect;
        private bool m_bIsStartThread;
        public bool m_bIsFullScreen;

        private Bitmap m_bmpClose_normal;
        private Bitmap m_bmpClose_down;
        private Bitmap m_bmpClose_hover;

        #region PhoneBookFrm Constructor
        /// <summary>
        /// Private Phone Book Form 생성자 (데이타 모델을 연결하여 준다)
        /// </summary>
        /// <param name="oExPrivateListManager">개인목록 데이터 Manager</param>
        /// <param name="oAttendantConsoleInfoManager">Configuration 데이터 Manager</param>
        public PhoneBookFrm(UserListManager oExPrivateListManager, AttendantConsoleInfoManager oAttendantConsoleInfoManager)
        {
            SystemMenuHandler.DisableMaximizeButton(this.Handle.ToInt32());
          

            InitializeComponent();
            LoadBitmap();
            InitBitmap();

            m_oExPrivateListManager = oExPrivateListManager;
            m_oAttendantConsoleInfoManager = oAttendantConsoleInfoManager;
            AddPannelEvent();

            m_oShadowForm = new FormResizeShape();
            m_oShadowForm.Hide();
            m_oShadowForm.TransparencyKey = Color.Black;

            m_oShadowForm.SetBounds(this.Bounds.X, this.Bounds.Y, this.Width, this.Height);
        }
        #endregion PhoneBookFrm Constructor


        /// <summary>
        /// 마우스 더블 클릭
        /// 마우스 오른쪽 버튼 클릭과 관련된 메뉴 팝업
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void m_tvPrvAddressList_MouseDown(object sender, MouseEventArgs e)
        {
            //In Place Edit 된 상태에 Cancel로 보는 연산으로 변경..
            if (e.Clicks > 1 && e.Button == MouseButtons.Left && m_tvPrvAddressList.SelNode != null)
            {
                NodeInfo oTempNode = (NodeInfo)m_tvPrvAddressList.SelNode.Tag;
                if (oTempNode.IsGroup == false)
                {
                    m_cmiPrvAddressCallToOffice_Click(sender, e);
                }
            }

            if (m_tvPrvAddressList.LabelEdit == true)
            {
                m_tvPrvAddressList.LabelEdit = false;
            }

            //마우스가 클릭된 장소에서 선택된 노드 컬렉션을 구한다.
            TreeNode oSelectedNodeCurse = m_tvPrvAddressList.GetNodeAt(e.X, e.Y);
           
            if (e.Button == MouseButtons.Right)
            {
                //커서의 위치에 TreeNode가 없을경우 Group관련 팝업을 보여준다.
                if (oSelectedNodeCurse == null)
                {
                    for (int i = 0; i < m_cmPrivateAddressGroup.MenuItems.Count; i++)
                    {
                        m_cmPrivateAddressGroup.MenuItems[i].Enabled = false;
                    }
                    m_cmiPrvAddressGroupNew.Enabled = true;
                    m_tvPrvAddressList.ContextMenu = m_cmPrivateAddressGroup;

                    return;
                }
                else
                {
                    //선택된 TreeView의 Node를 전부 지우고
                    m_tvPrvAddressList.DeselectNode(m_tvPrvAddressList.SelNode, true);
                    //마우스가 클릭된 위치에서 선택된 Collection를 선택하여 준다.
                    m_tvPrvAddressList.SelectNode(oSelectedNodeCurse, true);
                }

                NodeInfo oTempNode = (NodeInfo)oSelectedNodeCurse.Tag;
                if (oTempNode.IsGroup == true)
                {
                    for (int i = 0; i < m_cmPrivateAddressGroup.MenuItems.Count; i++)
                    {
                        m_cmPrivateAddressGroup.MenuItems[i].Enabled = true;
                    }
                    m_tvPrvAddressList.ContextMenu = m_cmPrivateAddressGroup;
                }
                else
                {                    
                    m_tvPrvAddressList.ContextMenu = m_cmPrivateAddress;
                    UserInfo oUserNode = (UserInfo)oTempNode as UserInfo;

                    if (oUserNode.OfficePhoneNumber.Length == 0 || (m_oAttendantConsoleInfoManager.HasTerminal == false))
                    {
                        m_cmiPrvAddressCallToOffice.Enabled = false;
                    }
                    else
                    {
                        m_cmiPrvAddressCallToOffice.Enabled = true;
                    }

                    if (oUserNode.MobilePhoneNumber.Length == 0 || (m_oAttendantConsoleInfoManager.HasTerminal == false))
                    {
                        m_cmiPrvAddressCallToMobile.Enabled = false;
                    }
                    else
                    {
                        m_cmiPrvAddressCallToMobile.Enabled = true;
                    }

                    if (oUserNode.HomePhoneNumber.Length == 0 || (m_oAttendantConsoleInfoManager.HasTerminal == false))
                    {
                        m_cmiPrvAddressCallToHome.Enabled = false;
                    }
                    else
                    {
                        m_cmiPrvAddressCallToHome.Enabled = true;
                    }

                    if (oUserNode.EmailAddress.Length == 0)
                    {
                        m_cmiPrvAddressSendMail.Enabled = false;
                    }
                    else
                    {
                        m_cmiPrvAddressSendMail.Enabled = true;
                    }
                }
            }
            else if (e.Button == MouseButtons.Left)
            {
                m_tvPrvAddressList.DeselectNode(m_tvPrvAddressList.SelNode, true);
                m_tvPrvAddressList.SelectNode(oSelectedNodeCurse, true);
            }

            if (m_tvPrvAddressList.SelNode != null && oSelectedNodeCurse != null)
            {
                NodeInfo oSelectedNode = (NodeInfo)m_tvPrvAddressList.SelNode.Tag;
                NodeInfo oCurrentNode = (NodeInfo)oSelectedNodeCurse.Tag;
                if (oSelectedNode.IsGroup != oCurrentNode.IsGroup)
                {
                    m_tvPrvAddressList.ClearSelNodes();
                    m_tvPrvAddressList.SelectNode(oSelectedNodeCurse, true);
                }
                else
                {
                    if (oCurrentNode.IsGroup == true)
                    {
                        m_tvPrvAddressList.ClearSelNodes();
                        m_tvPrvAddressList.SelectNode(oSelectedNodeCurse, true);
                    }
                }
            }
        }

        //in place edit...
        private void m_tvPrvAddressList_AfterLabelEdit(System.Object sender, System.Windows.Forms.NodeLabelEditEventArgs e)
        {
            TreeView oTreeView = sender as TreeView;
            if (oTreeView != null)
            {
                e.CancelEdit = true;
                if ((e.Node.Text.CompareTo(e.Label) == 0) || (e.Label == null))
                    return;

                NodeInfo pNodeInfo = e.Node.Tag as NodeInfo;
                TreeNode pGroupNode = null;
                if (oTreeView.Equals(m_tvPrvAddressList))
                {
                    pGroupNode = m_oExPrivateListManager.GetGroupNode(pNodeInfo.GroupId);
                    if (pGroupNode != null)
                    {
                        NodeInfo pGroupNodeInfo = pGroupNode.Tag as NodeInfo;
                        pGroupNodeInfo.Name = e.Label;
                        NodeUpdate(pGroupNode, e.Label, pGroupNode.ImageIndex);
                        m_oExPrivateListManager.SaveExtraPrivateAddressToLocal();
                    }

                    m_tvPrvAddressList.Sort();
                }
            }
            ((TreeView)oTreeView).LabelEdit = false;
        }

        private void m_cmPrivateAddress_Popup(object sender, EventArgs e)
        {
            int i;
            DataMenuItem oMenuItem;
            NodeInfo oNodeInfoItem;

            if (m_tvPrvAddressList.SelNodes != null)
            {
                // Group목록을 Clear한다.
                m_cmiPrvAddressMove.MenuItems.Clear();

                String sTargetGroupId = ((UserInfo)m_tvPrvAddressList.SelNode.Tag).ParentGroupId;

                ArrayList oNodeArrayList = m_oExPrivateListManager.GroupInfoList;
                for (i = 0; i < oNodeArrayList.Count; i++)
                {
                    oNodeInfoItem = (NodeInfo)oNodeArrayList[i];
                    if (oNodeInfoItem.GroupId.CompareTo(sTargetGroupId) != 0)
                    {
                        oMenuItem = new DataMenuItem(oNodeInfoItem.Name);
                        oMenuItem.Tag = oNodeInfoItem;
                        oMenuItem.Click += new EventHandler(this.PrivateAddressMove_Click);
                        m_cmiPrvAddressMove.MenuItems.Add(oMenuItem);
                    }
                }

                if (m_cmiPrvAddressMove.MenuItems.Count == 0)
                {
                    m_cmiPrvAddressMove.Enabled = false;
                }
                else
                {
                    m_cmiPrvAddressMove.Enabled = true;
                }
            }
        }

        private void m_cmiPrvAddressCallToOffice_Click(object sender, System.EventArgs e)
        {
            if (m_tvPrvAddressList.SelNode != null)
            {
                if (m_oAttendantConsoleInfoManager.IsUseExternalPrefix == true && m_oAttendantConsoleInfoManager.ExternalPrefix.Length != 0)
                {
                    UserInfo oUserNode = (UserInfo)m_tvPrvAddressList.SelNode.Tag;

                    int nTerminalId = m_oAttendantConsoleInfoManager.DefaultTerminalId;
                    string sMyPhoneNumber = m_oAttendantConsoleInfoManager.DefaultPhoneNumber;
                    string sDailPhoneNumber = m_oAttendantConsoleInfoManager.ExternalPrefix + oUserNode.OfficePhoneNumber;
                    if (oUserNode.IsPrivatePrefix)
                    {
                        Logger.Debug("UI", "Private Prefix [" + oUserNode.PrivatePrefix + "]");
                        sDailPhoneNumber = oUserNode.PrivatePrefix + oUserNode.OfficePhoneNumber;
                    }

                    SSCPCMProvider.SeldalioReqDial(nTerminalId, sMyPhoneNumber, sDailPhoneNumber, 0);
                }
                else if (m_oAttendantConsoleInfoManager.IsUseExternalPrefix == true && m_oAttendantConsoleInfoManager.ExternalPrefix.Length == 0)
                {
                    UserInfo oUserNode = (UserInfo)m_tvPrvAddressList.SelNode.Tag;

                    int nTerminalId = m_oAttendantConsoleInfoManager.DefaultTerminalId;
                    string sMyPhoneNumber = m_oAttendantConsoleInfoManager.DefaultPhoneNumber;
                    string sDailPhoneNumber = m_oAttendantConsoleInfoManager.ExternalPrefix + oUserNode.OfficePhoneNumber;
                    if (oUserNode.IsPrivatePrefix)
                    {
                        Logger.Debug("UI", "Private Prefix [" + oUserNode.PrivatePrefix + "]");
                        sDailPhoneNumber = oUserNode.PrivatePrefix + oUserNode.OfficePhoneNumber;
                        SSCPCMProvider.SeldalioReqDial(nTerminalId, sMyPhoneNumber, sDailPhoneNumber, 0);
                    }
                    else
                    {
                        string sTitle = "External Prefix";
                        string sMsg = "External prefix number is not configured. Please configure the external prefix number";
                        System.Windows.Forms.MessageBox.Show(sMsg, sTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        FormConfiguration fConfig = new FormConfiguration(m_oAttendantConsoleInfoManager);
                        fConfig.SelectTab(ConfigTabTypes.Call);
                        DialogResult retVal = fConfig.ShowDialog(this);
                        if (retVal == DialogResult.Yes)
                        {
                            Application.Exit();
                        }
                        return;                    
                    }
                }
                else
                {
                    UserInfo oUserNode = (UserInfo)m_tvPrvAddressList.SelNode.Tag;

                    int nTerminalId = m_oAttendantConsoleInfoManager.DefaultTerminalId;
                    string sMyPhoneNumber = m_oAttendantConsoleInfoManager.DefaultPhoneNumber;
                    string sDailPhoneNumber = oUserNode.OfficePhoneNumber;
                    if (oUserNode.IsPrivatePrefix)
                    {
                        Logger.Debug("UI", "Private Prefix [" + oUserNode.PrivatePrefix + "]");
                        sDailPhoneNumber = oUserNode.PrivatePrefix + oUserNode.OfficePhoneNumber;
                    }
                    SSCPCMProvider.SeldalioReqDial(nTerminalId, sMyPhoneNumber, sDailPhoneNumber, 0);
                }
            }
        }

        private void m_cmiPrvAddressCallToMobile_Click(object sender, System.EventArgs e)
        {
            if (m_tvPrvAddressList.SelNode != null)
            {
                if (m_oAttendantConsoleInfoManager.IsUseExternalPrefix == true && m_oAttendantConsoleInfoManager.ExternalPrefix.Length != 0)
                {
                    UserInfo oUserNode = (UserInfo)m_tvPrvAddressList.SelNode.Tag;

                    int nTerminalId = m_oAttendantConsoleInfoManager.DefaultTerminalId;
                    string sMyPhoneNumber = m_oAttendantConsoleInfoManager.DefaultPhoneNumber;
                    string sDailPhoneNumber = m_oAttendantConsoleInfoManager.ExternalPrefix + oUserNode.MobilePhoneNumber;
                    if (oUserNode.IsPrivatePrefix)
                    {
                        Logger.Debug("UI", "Private Prefix [" + oUserNode.PrivatePrefix + "]");
                        sDailPhoneNumber = oUserNode.PrivatePrefix + oUserNode.MobilePhoneNumber;
                    }

                    SSCPCMProvider.SeldalioReqDial(nTerminalId, sMyPhoneNumber, sDailPhoneNumber, 0);
                }
                else if (m_oAttendantConsoleInfoManager.IsUseExternalPrefix == true && m_oAttendantConsoleInfoManager.ExternalPrefix.Length == 0)
                {
                    UserInfo oUserNode = (UserInfo)m_tvPrvAddressList.SelNode.Tag;

                    int nTerminalId = m_oAttendantConsoleInfoManager.DefaultTerminalId;
                    string sMyPhoneNumber = m_oAttendantConsoleInfoManager.DefaultPhoneNumber;
                    string sDailPhoneNumber = m_oAttendantConsoleInfoManager.ExternalPrefix + oUserNode.MobilePhoneNumber;
                    if (oUserNode.IsPrivatePrefix)
                    {
                        Logger.Debug("UI", "Private Prefix [" + oUserNode.PrivatePrefix + "]");
                        sDailPhoneNumber = oUserNode.PrivatePrefix + oUserNode.MobilePhoneNumber;
                        SSCPCMProvider.SeldalioReqDial(nTerminalId, sMyPhoneNumber, sDailPhoneNumber, 0);
                    }
                    else
                    {
                        string sTitle = "External Prefix";
                        string sMsg = "External prefix number is not configured. Please configure the external prefix number";
                        System.Windows.Forms.MessageBox.Show(sMsg, sTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        
                        FormConfiguration fConfig = new FormConfiguration(m_oAttendantConsoleInfoManager);

                        fConfig.SelectTab(ConfigTabTypes.Call);
                        DialogResult retVal = fConfig.ShowDialog(this);
                        if (retVal == DialogResult.Yes)
                        {
                            Application.Exit();
                        }
                        return;                    
                    }
                }
                else
                {
                    UserInfo oUserNode = (UserInfo)m_tvPrvAddressList.SelNode.Tag;

                    int nTerminalId = m_oAttendantConsoleInfoManager.DefaultTerminalId;
                    string sMyPhoneNumber = m_oAttendantConsoleInfoManager.DefaultPhoneNumber;
                    string sDailPhoneNumber = oUserNode.MobilePhoneNumber;
                    if (oUserNode.IsPrivatePrefix)
                    {
                        Logger.Debug("UI", "Private Prefix [" + oUserNode.PrivatePrefix + "]");
                        sDailPhoneNumber = oUserNode.PrivatePrefix + oUserNode.MobilePhoneNumber;
                    }

                    SSCPCMProvider.SeldalioReqDial(nTerminalId, sMyPhoneNumber, sDailPhoneNumber, 0);
                }
            }
        }

        private void m_cmiPrvAddressCallToHome_Click(object sender, System.EventArgs e)
        {
            if (m_tvPrvAddressList.SelNode != null)
            {
                if (m_oAttendantConsoleInfoManager.IsUseExternalPrefix == true && m_oAttendantConsoleInfoManager.ExternalPrefix.Length != 0)
                {
                    UserInfo oUserNode = (UserInfo)m_tvPrvAddressList.SelNode.Tag;

                    int nTerminalId = m_oAttendantConsoleInfoManager.DefaultTerminalId;
                    string sMyPhoneNumber = m_oAttendantConsoleInfoManager.DefaultPhoneNumber;
                    string sDailPhoneNumber = m_oAttendantConsoleInfoManager.ExternalPrefix + oUserNode.HomePhoneNumber;
                    if (oUserNode.IsPrivatePrefix)
                    {
                        Logger.Debug("UI", "Private Prefix [" + oUserNode.PrivatePrefix + "]");
                        sDailPhoneNumber = oUserNode.PrivatePrefix + oUserNode.HomePhoneNumber;
                    }

                    SSCPCMProvider.SeldalioReqDial(nTerminalId, sMyPhoneNumber, sDailPhoneNumber, 0);
                }
                else if (m_oAttendantConsoleInfoManager.IsUseExternalPrefix == true && m_oAttendantConsoleInfoManager.ExternalPrefix.Length == 0)
                {
                    UserInfo oUserNode = (UserInfo)m_tvPrvAddressList.SelNode.Tag;

                    int nTerminalId = m_oAttendantConsoleInfoManager.DefaultTerminalId;
                    string sMyPhoneNumber = m_oAttendantConsoleInfoManager.DefaultPhoneNumber;
                    string sDailPhoneNumber = m_oAttendantConsoleInfoManager.ExternalPrefix + oUserNode.HomePhoneNumber;
                    if (oUserNode.IsPrivatePrefix)
                    {
                        Logger.Debug("UI", "Private Prefix [" + oUserNode.PrivatePrefix + "]");
                        sDailPhoneNumber = oUserNode.PrivatePrefix + oUserNode.HomePhoneNumber;
                        SSCPCMProvider.SeldalioReqDial(nTerminalId, sMyPhoneNumber, sDailPhoneNumber, 0);
                    }
                    else
                    {
                        string sTitle = "External Prefix";
                        string sMsg = "External prefix number is not configured. Please configure the external prefix number";
                        System.Windows.Forms.MessageBox.Show(sMsg, sTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        
                        FormConfiguration fConfig = new FormConfiguration(m_oAttendantConsoleInfoManager);

                        fConfig.SelectTab(ConfigTabTypes.Call);
                        DialogResult retVal = fConfig.ShowDialog(this);
                        if (retVal == DialogResult.Yes)
                        {
                            Application.Exit();
                        }
                        return;                    
                    }
                }
                else
                {
                    UserInfo oUserNode = (UserInfo)m_tvPrvAddressList.SelNode.Tag;

                    int nTerminalId = m_oAttendantConsoleInfoManager.DefaultTerminalId;
                    string sMyPhoneNumber = m_oAttendantConsoleInfoManager.DefaultPhoneNumber;
                    string sDailPhoneNumber = oUserNode.HomePhoneNumber;
                    if (oUserNode.IsPrivatePrefix)
                    {
                        Logger.Debug("UI", "Private Prefix [" + oUserNode.PrivatePrefix + "]");
                        sDailPhoneNumber = oUserNode.PrivatePrefix + oUserNode.HomePhoneNumber;
                    }

                    SSCPCMProvider.SeldalioReqDial(nTerminalId, sMyPhoneNumber, sDailPhoneNumber, 0);
                }
            }
        }

        private void m_cmiPrvAddressSendMail_Click(object sender, System.EventArgs e)
        {
            if (m_tvPrvAddressList.SelNodes != null)
            {
                StringBuilder sMailAddressBuffer = new StringBuilder();
                UserInfo oUserInfo = null;

                ArrayList Keys = new ArrayList(m_tvPrvAddressList.SelNodes.Values);
            
                foreach (MWTreeNodeWrapper supplierWrapper in Keys)
                {
                    oUserInfo = (UserInfo)supplierWrapper.Node.Tag;
                    if (oUserInfo.EmailAddress.Length > 0)
                    {
                        if (sMailAddressBuffer.Length != 0)
                        {
                            sMailAddressBuffer.Append(";");
                        }
                        sMailAddressBuffer.Append(oUserInfo.EmailAddress);
                    }
                }

                Process.Start("mailto:" + sMailAddressBuffer.ToString());
            }
        }

        private string getDigitFilter(string sNumber)
        {
            char cSeparate;
            string sDigitNumber = string.Empty;
            for (int i = 0; i < sNumber.Length; i++)
            {
                cSeparate = sNumber[i];
                if (Regex.IsMatch(cSeparate.ToString(), "[0-9]") == true)
                {
                    sDigitNumber += cSeparate;
                }
            }
            return sDigitNumber;
        }

        /// <summary>
        /// 개인 연락처 목록의 삭제
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void m_cmiPrvAddressRemove_Click(object sender, System.EventArgs e)
        {
            if (m_tvPrvAddressList.SelNodes != null)
            {
                UserInfo oUserInfo = null;
                ArrayList arrOfKeys = new ArrayList(m_tvPrvAddressList.SelNodes.Values);

                foreach (MWTreeNodeWrapper supplierWrapper in arrOfKeys)
                {
                    oUserInfo = (UserInfo)supplierWrapper.Node.Tag;

                    TreeNode oGroupNode = null;
                    TreeNode oUserNode = null;

                    oGroupNode = m_oExPrivateListManager.GetGroupNode(oUserInfo.GroupId);
                    oUserNode = m_oExPrivateListManager.DeleteUserNode(oUserInfo.UserId, oUserInfo.GroupId);
                    
                    if ((oGroupNode == null) || (oUserNode == null))
                    {
                        return;
                    }
                    
                    TreeView oTreeView = oGroupNode.TreeView;

                    DeleteTreeNodeEx((MWTreeView)oTreeView, oUserNode);
                    m_oExPrivateListManager.DeletePrefixList(oUserInfo.UserId);
                    m_oExPrivateListManager.SaveExtraPrivateAddressToLocal();
                }
            }
        }

        /// <summary>
        /// 연락처를 선택한 그룹으로 이동 시키고 개인연락처 현황을 Local 파일에 갱신한다.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PrivateAddressMove_Click(Object sender, System.EventArgs e)
        {
            if (m_tvPrvAddressList.SelNodes != null)
            {
                UserInfo oMoveAblePhoneInfo = null;
                ArrayList arrOfKeys = new ArrayList(m_tvPrvAddressList.SelNodes.Values);

                foreach (MWTreeNodeWrapper supplierWrapper in arrOfKeys)
                {
                    oMoveAblePhoneInfo = (UserInfo)supplierWrapper.Node.Tag;
                    NodeInfo oDestGroupInfo = ((DataMenuItem)sender).Tag as NodeInfo;

                    if (oDestGroupInfo != null && (oDestGroupInfo.GroupId.CompareTo(oMoveAblePhoneInfo.ParentGroupId) != 0))
                    {
                        TreeNode oDestGroupNode = m_oExPrivateListManager.GetGroupNode(oDestGroupInfo.GroupId);
                        UserInfo oDestUserInfo = null;
                        bool bDestFind = false;

                        for (int i = 0; i < oDestGroupNode.Nodes.Count; i++)
                        {
                            oDestUserInfo = oDestGroupNode.Nodes[i].Tag as UserInfo;
                            if (oDestUserInfo != null)
                            {
                                if (oDestUserInfo.UserId.CompareTo(oMoveAblePhoneInfo.UserId) == 0)
                                {
                                    bDestFind = true;
                                }
                            }
                        }

                        if (!bDestFind)
                        {
                            TreeNode oNewNode = null;
                            TreeNode pSourceGroupNode = m_oExPrivateListManager.GetGroupNode(oMoveAblePhoneInfo.GroupId);
                            TreeNode oSourceNode = m_oExPrivateListManager.DeleteUserNode(oMoveAblePhoneInfo.UserId, oMoveAblePhoneInfo.GroupId);

                            DeleteTreeNodeEx((MWTreeView)pSourceGroupNode.TreeView, oSourceNode);

                            oMoveAblePhoneInfo = (UserInfo)oSourceNode.Tag;
                            oMoveAblePhoneInfo.GroupId = oDestGroupInfo.GroupId;

                            oNewNode = m_oExPrivateListManager.AddNode(oMoveAblePhoneInfo);

                            AddTreeNode(oDestGroupNode.Nodes, oNewNode);
                            m_oExPrivateListManager.SaveExtraPrivateAddressToLocal();
                            m_tvPrvAddressList.ClearSelNodes();
                        }
                    }
                }
            }
        }


        /// <summary>
        /// 개인 연락처 그룹 추가 변경 이동 하는 구간의 시작
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void m_cmiPrvAddressGroupNew_Click(object sender, System.EventArgs e)
        {
            string sGroupDn = "ou=" + m_oAttendantConsoleInfoManager.UserId + ",ou=out_private,ou=addresses,ou=messenger,dc=minetor,dc=com";
            string sNewGroupName = m_oExPrivateListManager.GetNewGroupName(sGroupDn);
            AddNewGroup(sNewGroupName, ListTypes.ExtraPrivate);
        }

        /// <summary>
        /// 개인연락처 그룹 삭제 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmiPrvAddressGroupRemove_Click(object sender, System.EventArgs e)
        {
            if (m_tvPrvAddressList.SelNode != null)
            {
                string sMessage;

                if (m_tvPrvAddressList.SelNode.Nodes.Count > 0)
                {
                    sMessage = "You can only delete groups that are empty\r\n\r\nPlease move all users in this group to another group\t\t";

                    System.Windows.Forms.MessageBox.Show(this, sMessage, "Group Delete", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    NodeInfo oTempNode = (NodeInfo)m_tvPrvAddressList.SelNode.Tag;

                    DeleteTreeNodeEx(m_tvPrvAddressList, m_tvPrvAddressList.SelNode);
                    m_oExPrivateListManager.DeleteGroupNode(oTempNode.GroupId);
                    m_tvPrvAddressList.Sort();
                }
            }
        }

        /// <summary>
        /// 개인 연락처 수정 
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void m_cmiPrvAddressModify_Click(object sender, System.EventArgs e)
        {
            if (m_tvPrvAddressList.SelNode != null)
            {
                UserInfo UserInfoMsgr = (UserInfo)m_tvPrvAddressList.SelNode.Tag;

                ContactPropFrm oContactProp = new ContactPropFrm(UserInfoMsgr);
                DialogResult oDialogResult = oContactProp.ShowDialog(this);

                if (oDialogResult == DialogResult.OK)
                {
                    UserInfo oChangedUserInfo = new UserInfo(UserInfoMsgr.UserId,
                        oContactProp.ContactName,
                        UserInfoMsgr.ParentGroupId);

                    oChangedUserInfo.EmailAddress = oContactProp.EmailAddress;
                    oChangedUserInfo.OfficePhoneNumber = oContactProp.OfficePhoneNumber;
                    oChangedUserInfo.MobilePhoneNumber = oContactProp.MobilePhoneNumber;
                    oChangedUserInfo.HomePhoneNumber = oContactProp.HomePhoneNumber;
                    oChangedUserInfo.IsPrivatePrefix = oContactProp.IsPrivatePrefix;
                    oChangedUserInfo.PrivatePrefix = oContactProp.PrivatePrefix;

                    TreeNode oUserNode = m_oExPrivateListManager.GetUserNode(oChangedUserInfo.UserId);
                    UserInfo oSourceUserInfo = (UserInfo)oUserNode.Tag;
                    if (oUserNode == null)
                        return;

                    NodeUpdate(oUserNode, oChangedUserInfo.Name, oUserNode.ImageIndex);
                    oSourceUserInfo.Name = oChangedUserInfo.Name;
                    oSourceUserInfo.EmailAddress = oChangedUserInfo.EmailAddress;
                    oSourceUserInfo.HomePhoneNumber = oChangedUserInfo.HomePhoneNumber;
                    oSourceUserInfo.OfficePhoneNumber = oChangedUserInfo.OfficePhoneNumber;
                    oSourceUserInfo.MobilePhoneNumber = oChangedUserInfo.MobilePhoneNumber;
                    m_oExPrivateListManager.UpdatePrefixList(oChangedUserInfo);
                    m_oExPrivateListManager.SaveExtraPrivateAddressToLocal();
                }
            }
        }

        /// <summary>
        /// 개인 연락처 그룹이름 변경
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void m_cmiPrvAddressGroupRename_Click(object sender, System.EventArgs e)
        {
            //변경이 적용되는 Tree를 본다.
            MWTreeView oTreeView = m_tvPrvAddressList;

            //선택된 Node가 있을경우 선택된 Node를 지정한다.
            TreeNode oSelectNode = oTreeView.SelNode;
            if (oSelectNode != null)
            {
                oTreeView.LabelEdit = true;
                oSelectNode.BeginEdit();
            }
        }

        /// <summary>
        /// 개인 연락처에 연락처 수동 추가
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void m_cmiPrvAddressAddByInput_Click(object sender, System.EventArgs e)
        {
            if (m_tvPrvAddressList.SelNode != null)
            {
                NodeInfo oPGInfo = (NodeInfo)m_tvPrvAddressList.SelNode.Tag;

                ContactPropFrm oContactProp = new ContactPropFrm();
                DialogResult oDialogResult = oContactProp.ShowDialog(this);
                if (oDialogResult == DialogResult.OK)
                {
                    UserInfo oUserInfo = new UserInfo(System.DateTime.Now.Ticks.ToString(),
                        oContactProp.ContactName,
                        oPGInfo.GroupId);

                    oUserInfo.EmailAddress = oContactProp.EmailAddress;
                    oUserInfo.OfficePhoneNumber = oContactProp.OfficePhoneNumber;
                    oUserInfo.MobilePhoneNumber = oContactProp.MobilePhoneNumber;
                    oUserInfo.HomePhoneNumber = oContactProp.HomePhoneNumber;
                    oUserInfo.IsPrivatePrefix = oContactProp.IsPrivatePrefix;
                    oUserInfo.PrivatePrefix = oContactProp.PrivatePrefix;

                    TreeNode oGroupNode = m_oExPrivateListManager.GetGroupNode(oUserInfo.GroupId);
                    TreeNode oUserNode = m_oExPrivateListManager.AddNode(oUserInfo);

                    AddChildTreeNode(oGroupNode, oUserNode);
                    m_oExPrivateListManager.AddToPrefixList(oUserInfo);
                    m_oExPrivateListManager.SaveExtraPrivateAddressToLocal();
                }
            }
        }

        #endregion 개인 연락처 List관련 이벤트 끝

        #region 전체 연락처관련 Drag & Drop Event 모음

        /// <summary>
        /// 개인 연락처를 드래그 한다.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">ItemDragEventArgs</param>
        private void m_tvPrvAddressList_ItemDrag(System.Object sender, System.Windows.Forms.ItemDragEventArgs e)
        {
            TreeNode pTreeNode = e.Item as TreeNode;
            if (pTreeNode != null && !pTreeNode.IsSelected)
            {
                m_tvPrvAddressList.SelectNode(pTreeNode, true);
            }

            if (m_tvPrvAddressList.SelNodes != null)
            {
                ArrayList pNodeDragDropList = new ArrayList();
                NodeInfo pTempNode = null;
                NodeInfo pParentNode = null;
                NodeDragDropData pNodeDragDropData = null;

                ArrayList Keys = new ArrayList(m_tvPrvAddressList.SelNodes.Values);

                foreach (MWTreeNodeWrapper supplierWrapper in Keys)
				{
                    pTempNode = supplierWrapper.Node.Tag as NodeInfo;
                    if (pTempNode.IsGroup == true)
                    {
                        return;
                    }

                    UserInfo pUserInfo = (UserInfo)supplierWrapper.Node.Tag as UserInfo;
                    pParentNode = supplierWrapper.Node.Parent.Tag as NodeInfo;

                    pNodeDragDropData = new NodeDragDropData(pParentNode.GroupId, pTempNode);

                    pNodeDragDropList.Add(pNodeDragDropData);
                }

                if (pNodeDragDropList.Count > 0)
                {
                    this.DoDragDrop(pNodeDragDropList, DragDropEffects.Copy);
                }
            }
        }

        /// <summary>
        /// 개인 연락처에서 Drag된 Node가 drop될 node 위에 있을경우 호출이 된다.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void m_tvPrvAddressList_DragOver(System.Object sender, DragEventArgs e)
        {
            m_tvPrvAddressList.Focus();

            Point pPoint = new Point(e.X, e.Y);
            pPoint = m_tvPrvAddressList.PointToClient(pPoint);
            TreeNode pTreeNode = m_tvPrvAddressList.GetNodeAt(pPoint);
            NodeInfo pNodeInfo = (pTreeNode != null) ? pTreeNode.Tag as NodeInfo : null;

            if (pTreeNode != null && pNodeInfo.IsGroup == true)
            {
                bool bIsCurrentGroup = false;
                ArrayList rNodeDragDropList = (ArrayList)e.Data.GetData(typeof(ArrayList));

                foreach (NodeDragDropData rNodeDragDropData in rNodeDragDropList)
                {
                    if (rNodeDragDropData.SourceGroupId.CompareTo(pNodeInfo.GroupId) == 0)
					{
                        bIsCurrentGroup = true;
                        break;
					}
				}

                if (!bIsCurrentGroup)
                {
                    e.Effect = DragDropEffects.Copy;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// 디비전 TreeView에 DragDrop Event 발생시 호출된다
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void m_tvPrvAddressList_DragDrop(System.Object sender, DragEventArgs e)
        {
            try
            {
                m_tvPrvAddressList.Focus();

                Point pPoint = new Point(e.X, e.Y);
                pPoint = m_tvPrvAddressList.PointToClient(pPoint);
                TreeNode pDestNode = m_tvPrvAddressList.GetNodeAt(pPoint);
                if (pDestNode != null)
                {
                    NodeInfo pDestNodeInfo = pDestNode.Tag as NodeInfo;
                    ArrayList pSourceNodeList = (ArrayList)e.Data.GetData(typeof(ArrayList));
                    NodeInfo pSourceNodeInfo = null;
                    UserInfo poSourceUserInfo = null;
                    TreeNode pNewNode = null;
                    TreeNode pSourceGroupNode = null;
                    TreeNode pTempDestTreeNode = null;
                    TreeNode pSourceNode = null;
                    NodeInfo pNewNodeInfo = null;

                    foreach (NodeDragDropData rNodeDragDropData in pSourceNodeList)
                    {
                        pSourceNodeInfo = rNodeDragDropData.SourceNodeInfo;
                        if (!pSourceNodeInfo.IsGroup)
                        {
                            poSourceUserInfo = pSourceNodeInfo as UserInfo;

                            pTempDestTreeNode = m_oExPrivateListManager.GetGroupNode(pDestNodeInfo.GroupId);

                            pSourceGroupNode = m_oExPrivateListManager.GetGroupNode(rNodeDragDropData.SourceGroupId);
                            pSourceNode = m_oExPrivateListManager.DeleteUserNode(poSourceUserInfo.UserId, rNodeDragDropData.SourceGroupId);
                            DeleteTreeNodeEx((MWTreeView)pSourceGroupNode.TreeView, pSourceNode);

                            pNewNodeInfo = (UserInfo)pSourceNode.Tag;
                            pNewNodeInfo.GroupId = pDestNodeInfo.GroupId;

                            pNewNode = m_oExPrivateListManager.AddNode(pNewNodeInfo);

                            AddTreeNode(pTempDestTreeNode.Nodes, pNewNode);
                        }
                    }
                    m_oExPrivateListManager.SaveExtraPrivateAddressToLocal();
                    m_tvPrvAddressList.ClearSelNodes();
                }
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// 연락처 내용을 모두 펼친다. : Private That List
        /// </summary>
        private void ContactLIstExpandAll()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new m_evtContactListExpandAll(this.ContactLIstExpandAll));
            }
            else
            {
                m_tvPrvAddressList.ExpandAll();
            }
        }
        /// <summary>
        /// 연락처 내용을 펼친다. : Private That List
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmiPublicExpand_Click(object sender, EventArgs e)
        {
            m_tvPrvAddressList.ExpandAll();
        }

        /// <summary>
        /// 연락처 내용을 숨긴다. : Private That List
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmiPublicCollapse_Click(object sender, EventArgs e)
        {
            m_tvPrvAddressList.CollapseAll();
        }
        #endregion 개인, 공중 목록 Node관련 Drag & Drop Event 모음

        private void PhoneBookFrm_Load(object sender, EventArgs e)
        {
            LoadPhoneBook();
            m_oTimerDraw.Interval = 100;
            m_oTimerDraw.Enabled = true;
        }

        private void PhoneBookFrm_FormClosed(object sender, FormClosedEventArgs e)
        {

        }

        private void m_btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void m_oTimerDraw_Tick(object sender, EventArgs e)
        {
            m_oTimerDraw.Enabled = false;
            this.Invalidate();
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel m_pnlTop;
        private System.Windows.Forms.Panel m_pnlBottom;
        private MWTreeView m_tvPrvAddressList;
        private System.Windows.Forms.ImageList m_ImgListContents;
        private System.Windows.Forms.ContextMenu m_cmPrivateAddress;
        private System.Windows.Forms.MenuItem m_cmiPrvAddressCallToOffice;
        private System.Windows.Forms.MenuItem m_cmiPrvAddressCallToMobile;
        private System.Windows.Forms.MenuItem m_cmiPrvAddressCallToHome;
        private System.Windows.Forms.MenuItem m_cmiPrvAddressSendMail;
        private System.Windows.Forms.MenuItem menuItem61;
        private System.Windows.Forms.MenuItem m_cmiPrvAddressModify;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem m_cmiPrvAddressMove;
        private System.Windows.Forms.MenuItem m_PrvAddressRemove;
        private System.Windows.Forms.ContextMenu m_cmPrivateAddressGroup;
        private System.Windows.Forms.MenuItem m_cmiPrvAddressGroupNew;
        private System.Windows.Forms.MenuItem menuItem7;
        private System.Windows.Forms.MenuItem m_cmiPrvAddressAddByInput;
        private System.Windows.Forms.MenuItem menuItem63;
        private System.Windows.Forms.MenuItem m_cmiPrvAddressGroupRename;
        private System.Windows.Forms.MenuItem m_cmiPrvAddressGroupRemove;
        private System.Windows.Forms.MenuItem menuItem12;
        private System.Windows.Forms.MenuItem m_cmiPrvAddressExpand;
        private System.Windows.Forms.MenuItem m_cmiPrvAddressCollapse;
        private System.Windows.Forms.Panel m_pnlTopBottom;
        private System.Windows.Forms.Panel m_pnlTopTop;
        private System.Windows.Forms.Panel m_pnlTopBottomCenter;
        private System.Windows.Forms.Panel m_pnlTopBottomRight;
        private System.Windows.Forms.Panel m_pnlTopBottomLeft;
        private System.Windows.Forms.Panel m_pnlTopTopCenter;
        private System.Windows.Forms.Panel m_pnlTopTopRight;
        private System.Windows.Forms.Panel m_pnlTopTopLeft;
        private System.Windows.Forms.Panel m_pnlBottomTop;
        private System.Windows.Forms.Panel m_pnlBottomTopRight;
        private System.Windows.Forms.Panel m_pnlBottomTopLeft;
        private System.Windows.Forms.Panel m_pnlBottomBottom;
        private System.Windows.Forms.Panel m_pnlBottomBottomCenter;
        private System.Windows.Forms.Panel m_pnlBottomBottomRight;
        private System.Windows.Forms.Panel m_pnlBottomBottomLeft;
        private System.Windows.Forms.Button m_btnClose;
        private System.Windows.Forms.Timer m_oTimerDraw;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PhoneBookFrm));
            this.m_pnlTop = new System.Windows.Forms.Panel();
            this.m_pnlTopBottom = new System.Windows.Forms.Panel();
            this.m_pnlTopBottomCenter = new System.Windows.Forms.Panel();
            this.m_pnlTopBottomRight = new System.Windows.Forms.Panel();
            this.m_pnlTopBottomLeft = new System.Windows.Forms.Panel();
            this.m_pnlTopTop = new System.Windows.Forms.Panel();
            this.m_pnlTopTopCenter = new System.Windows.Forms.Panel();
            this.m_pnlTopTopRight = new System.Windows.Forms.Panel();
            this.m_btnClose = new System.Windows.Forms.Button();
            this.m_pnlTopTopLeft = new System.Windows.Forms.Panel();
            this.m_pnlBottom = new System.Windows.Forms.Panel();
            this.m_pnlBottomTop = new System.Windows.Forms.Panel();
            this.m_tvPrvAddressList = new MWControls.MWTreeView();
            this.m_ImgListContents = new System.Windows.Forms.ImageList(this.components);
            this.m_pnlBottomTopRight = new System.Windows.Forms.Panel();
            this.m_pnlBottomTopLeft = new System.Windows.Forms.Panel();
            this.m_pnlBottomBottom = new System.Windows.Forms.Panel();
            this.m_pnlBottomBottomCenter = new System.Windows.Forms.Panel();
            this.m_pnlBottomBottomRight = new System.Windows.Forms.Panel();
            this.m_pnlBottomBottomLeft = new System.Windows.Forms.Panel();
            this.m_cmPrivateAddress = new System.Windows.Forms.ContextMenu();
            this.m_cmiPrvAddressCallToOffice = new System.Windows.Forms.MenuItem();
            this.m_cmiPrvAddressCallToMobile = new System.Windows.Forms.MenuItem();
            this.m_cmiPrvAddressCallToHome = new System.Windows.Forms.MenuItem();
            this.m_cmiPrvAddressSendMail = new System.Windows.Forms.MenuItem();
            this.menuItem61 = new System.Windows.Forms.MenuItem();
            this.m_cmiPrvAddressModify = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.m_cmiPrvAddressMove = new System.Windows.Forms.MenuItem();
            this.m_PrvAddressRemove = new System.Windows.Forms.MenuItem();
            this.m_cmPrivateAddressGroup = new System.Windows.Forms.ContextMenu();
            this.m_cmiPrvAddressGroupNew = new System.Windows.Forms.MenuItem();
            this.menuItem7 = new System.Windows.Forms.MenuItem();
            this.m_cmiPrvAddressAddByInput = new System.Windows.Forms.MenuItem();
            this.menuItem63 = new System.Windows.Forms.MenuItem();
            this.m_cmiPrvAddressGroupRename = new System.Windows.Forms.MenuItem();
            this.m_cmiPrvAddressGroupRemove = new System.Windows.Forms.MenuItem();
            this.menuItem12 = new System.Windows.Forms.MenuItem();
            this.m_cmiPrvAddressExpand = new System.Windows.Forms.MenuItem();
            this.m_cmiPrvAddressCollapse = new System.Windows.Forms.MenuItem();
            this.m_oTimerDraw = new System.Windows.Forms.Timer(this.components);
            this.m_pnlTop.SuspendLayout();
            this.m_pnlTopBottom.SuspendLayout();
            this.m_pnlTopTop.SuspendLayout();
            this.m_pnlTopTopRight.SuspendLayout();
            this.m_pnlBottom.SuspendLayout();
            this.m_pnlBottomTop.SuspendLayout();
            this.m_pnlBottomBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_pnlTop
            // 
            this.m_pnlTop.AccessibleDescription = null;
            this.m_pnlTop.AccessibleName = null;
            resources.ApplyResources(this.m_pnlTop, "m_pnlTop");
            this.m_pnlTop.BackgroundImage = null;
            this.m_pnlTop.Controls.Add(this.m_pnlTopBottom);
            this.m_pnlTop.Controls.Add(this.m_pnlTopTop);
            this.m_pnlTop.Font = null;
            this.m_pnlTop.Name = "m_pnlTop";
            // 
            // m_pnlTopBottom
            // 
            this.m_pnlTopBottom.AccessibleDescription = null;
            this.m_pnlTopBottom.AccessibleName = null;
            resources.ApplyResources(this.m_pnlTopBottom, "m_pnlTopBottom");
            this.m_pnlTopBottom.BackgroundImage = null;
            this.m_pnlTopBottom.Controls.Add(this.m_pnlTopBottomCenter);
            this.m_pnlTopBottom.Controls.Add(this.m_pnlTopBottomRight);
            this.m_pnlTopBottom.Controls.Add(this.m_pnlTopBottomLeft);
            this.m_pnlTopBottom.Font = null;
            this.m_pnlTopBottom.Name = "m_pnlTopBottom";
            // 
            // m_pnlTopBottomCenter
            // 
            this.m_pnlTopBottomCenter.AccessibleDescription = null;
            this.m_pnlTopBottomCenter.AccessibleName = null;
            resources.ApplyResources(this.m_pnlTopBottomCenter, "m_pnlTopBottomCenter");
            this.m_pnlTopBottomCenter.Font = null;
            this.m_pnlTopBottomCenter.Name = "m_pnlTopBottomCenter";
            // 
            // m_pnlTopBottomRight
            // 
            this.m_pnlTopBottomRight.AccessibleDescription = null;
            this.m_pnlTopBottomRight.AccessibleName = null;
            resources.ApplyResources(this.m_pnlTopBottomRight, "m_pnlTopBottomRight");
            this.m_pnlTopBottomRight.Font = null;
            this.m_pnlTopBottomRight.Name = "m_pnlTopBottomRight";
            // 
            // m_pnlTopBottomLeft
            // 
            this.m_pnlTopBottomLeft.AccessibleDescription = null;
            this.m_pnlTopBottomLeft.AccessibleName = null;
            resources.ApplyResources(this.m_pnlTopBottomLeft, "m_pnlTopBottomLeft");
            this.m_pnlTopBottomLeft.Font = null;
            this.m_pnlTopBottomLeft.Name = "m_pnlTopBottomLeft";
            // 
            // m_pnlTopTop
            // 
            this.m_pnlTopTop.AccessibleDescription = null;
            this.m_pnlTopTop.AccessibleName = null;
            resources.ApplyResources(this.m_pnlTopTop, "m_pnlTopTop");
            this.m_pnlTopTop.BackgroundImage = null;
            this.m_pnlTopTop.Controls.Add(this.m_pnlTopTopCenter);
            this.m_pnlTopTop.Controls.Add(this.m_pnlTopTopRight);
            this.m_pnlTopTop.Controls.Add(this.m_pnlTopTopLeft);
            this.m_pnlTopTop.Font = null;
            this.m_pnlTopTop.Name = "m_pnlTopTop";
            // 
            // m_pnlTopTopCenter
            // 
            this.m_pnlTopTopCenter.AccessibleDescription = null;
            this.m_pnlTopTopCenter.AccessibleName = null;
            resources.ApplyResources(this.m_pnlTopTopCenter, "m_pnlTopTopCenter");
            this.m_pnlTopTopCenter.Font = null;
            this.m_pnlTopTopCenter.Name = "m_pnlTopTopCenter";
            // 
            // m_pnlTopTopRight
            // 
            this.m_pnlTopTopRight.AccessibleDescription = null;
            this.m_pnlTopTopRight.AccessibleName = null;
            resources.ApplyResources(this.m_pnlTopTopRight, "m_pnlTopTopRight");
            this.m_pnlTopTopRight.Controls.Add(this.m_btnClose);
            this.m_pnlTopTopRight.Font = null;
            this.m_pnlTopTopRight.Name = "m_pnlTopTopRight";
            // 
            // m_btnClose
            // 
            this.m_btnClose.AccessibleDescription = null;
            this.m_btnClose.AccessibleName = null;
            resources.ApplyResources(this.m_btnClose, "m_btnClose");
            this.m_btnClose.BackgroundImage = null;
            this.m_btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnClose.Font = null;
            this.m_btnClose.Name = "m_btnClose";
            this.m_btnClose.UseVisualStyleBackColor = true;
            this.m_btnClose.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
            this.m_btnClose.Click += new System.EventHandler(this.m_btnClose_Click);
            this.m_btnClose.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
            this.m_btnClose.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Button_MouseUp);
            this.m_btnClose.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
            // 
            // m_pnlTopTopLeft
            // 
            this.m_pnlTopTopLeft.AccessibleDescription = null;
            this.m_pnlTopTopLeft.AccessibleName = null;
            resources.ApplyResources(this.m_pnlTopTopLeft, "m_pnlTopTopLeft");
            this.m_pnlTopTopLeft.Font = null;
            this.m_pnlTopTopLeft.Name = "m_pnlTopTopLeft";
            // 
            // m_pnlBottom
            // 
            this.m_pnlBottom.AccessibleDescription = null;
            this.m_pnlBottom.AccessibleName = null;
            resources.ApplyResources(this.m_pnlBottom, "m_pnlBottom");
            this.m_pnlBottom.BackgroundImage = null;
            this.m_pnlBottom.Controls.Add(this.m_pnlBottomTop);
            this.m_pnlBottom.Controls.Add(this.m_pnlBottomBottom);
            this.m_pnlBottom.Font = null;
            this.m_pnlBottom.Name = "m_pnlBottom";
            // 
            // m_pnlBottomTop
            // 
            this.m_pnlBottomTop.AccessibleDescription = null;
            this.m_pnlBottomTop.AccessibleName = null;
            resources.ApplyResources(this.m_pnlBottomTop, "m_pnlBottomTop");
            this.m_pnlBottomTop.BackgroundImage = null;
            this.m_pnlBottomTop.Controls.Add(this.m_tvPrvAddressList);
            this.m_pnlBottomTop.Controls.Add(this.m_pnlBottomTopRight);
            this.m_pnlBottomTop.Controls.Add(this.m_pnlBottomTopLeft);
            this.m_pnlBottomTop.Font = null;
            this.m_pnlBottomTop.Name = "m_pnlBottomTop";
            // 
            // m_tvPrvAddressList
            // 
            this.m_tvPrvAddressList.AccessibleDescription = null;
            this.m_tvPrvAddressList.AccessibleName = null;
            this.m_tvPrvAddressList.AllowRubberbandSelect = false;
            resources.ApplyResources(this.m_tvPrvAddressList, "m_tvPrvAddressList");
            this.m_tvPrvAddressList.BackColor = System.Drawing.Color.WhiteSmoke;
            this.m_tvPrvAddressList.BackgroundImage = null;
            this.m_tvPrvAddressList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_tvPrvAddressList.CheckedNodes = ((System.Collections.Hashtable)(resources.GetObject("m_tvPrvAddressList.CheckedNodes")));
            this.m_tvPrvAddressList.Font = null;
            this.m_tvPrvAddressList.ImageList = this.m_ImgListContents;
            this.m_tvPrvAddressList.Name = "m_tvPrvAddressList";
            this.m_tvPrvAddressList.SelNodes = ((System.Collections.Hashtable)(resources.GetObject("m_tvPrvAddressList.SelNodes")));
            this.m_tvPrvAddressList.ShowLines = false;
            this.m_tvPrvAddressList.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.m_tvPrvAddressList_AfterLabelEdit);
            this.m_tvPrvAddressList.DragDrop += new System.Windows.Forms.DragEventHandler(this.m_tvPrvAddressList_DragDrop);
            this.m_tvPrvAddressList.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.m_tvPrvAddressList_ItemDrag);
            this.m_tvPrvAddressList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_tvPrvAddressList_MouseDown);
            this.m_tvPrvAddressList.DragOver += new System.Windows.Forms.DragEventHandler(this.m_tvPrvAddressList_DragOver);
            // 
            // m_ImgListContents
            // 
            this.m_ImgListContents.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ImgListContents.ImageStream")));
            this.m_ImgListContents.TransparentColor = System.Drawing.Color.Transparent;
            this.m_ImgListContents.Images.SetKeyName(0, "");
            this.m_ImgListContents.Images.SetKeyName(1, "");
            this.m_ImgListContents.Images.SetKeyName(2, "");
            this.m_ImgListContents.Images.SetKeyName(3, "");
            this.m_ImgListContents.Images.SetKeyName(4, "온라인 아이콘.bmp");
            // 
            // m_pnlBottomTopRight
            // 
            this.m_pnlBottomTopRight.AccessibleDescription = null;
            this.m_pnlBottomTopRight.AccessibleName = null;
            resources.ApplyResources(this.m_pnlBottomTopRight, "m_pnlBottomTopRight");
            this.m_pnlBottomTopRight.Font = null;
            this.m_pnlBottomTopRight.Name = "m_pnlBottomTopRight";
            // 
            // m_pnlBottomTopLeft
            // 
            this.m_pnlBottomTopLeft.AccessibleDescription = null;
            this.m_pnlBottomTopLeft.AccessibleName = null;
            resources.ApplyResources(this.m_pnlBottomTopLeft, "m_pnlBottomTopLeft");
            this.m_pnlBottomTopLeft.Font = null;
            this.m_pnlBottomTopLeft.Name = "m_pnlBottomTopLeft";
            // 
            // m_pnlBottomBottom
            // 
            this.m_pnlBottomBottom.AccessibleDescription = null;
            this.m_pnlBottomBottom.AccessibleName = null;
            resources.ApplyResources(this.m_pnlBottomBottom, "m_pnlBottomBottom");
            this.m_pnlBottomBottom.BackgroundImage = null;
            this.m_pnlBottomBottom.Controls.Add(this.m_pnlBottomBottomCenter);
            this.m_pnlBottomBottom.Controls.Add(this.m_pnlBottomBottomRight);
            this.m_pnlBottomBottom.Controls.Add(this.m_pnlBottomBottomLeft);
            this.m_pnlBottomBottom.Font = null;
            this.m_pnlBottomBottom.Name = "m_pnlBottomBottom";
            // 
            // m_pnlBottomBottomCenter
            // 
            this.m_pnlBottomBottomCenter.AccessibleDescription = null;
            this.m_pnlBottomBottomCenter.AccessibleName = null;
            resources.ApplyResources(this.m_pnlBottomBottomCenter, "m_pnlBottomBottomCenter");
            this.m_pnlBottomBottomCenter.Font = null;
            this.m_pnlBottomBottomCenter.Name = "m_pnlBottomBottomCenter";
            // 
            // m_pnlBottomBottomRight
            // 
            this.m_pnlBottomBottomRight.AccessibleDescription = null;
            this.m_pnlBottomBottomRight.AccessibleName = null;
            resources.ApplyResources(this.m_pnlBottomBottomRight, "m_pnlBottomBottomRight");
            this.m_pnlBottomBottomRight.Font = null;
            this.m_pnlBottomBottomRight.Name = "m_pnlBottomBottomRight";
            // 
            // m_pnlBottomBottomLeft
            // 
            this.m_pnlBottomBottomLeft.AccessibleDescription = null;
            this.m_pnlBottomBottomLeft.AccessibleName = null;
            resources.ApplyResources(this.m_pnlBottomBottomLeft, "m_pnlBottomBottomLeft");
            this.m_pnlBottomBottomLeft.Font = null;
            this.m_pnlBottomBottomLeft.Name = "m_pnlBottomBottomLeft";
            // 
            // m_cmPrivateAddress
            // 
            this.m_cmPrivateAddress.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.m_cmiPrvAddressCallToOffice,
            this.m_cmiPrvAddressCallToMobile,
            this.m_cmiPrvAddressCallToHome,
            this.m_cmiPrvAddressSendMail,
            this.menuItem61,
            this.m_cmiPrvAddressModify,
            this.menuItem2,
            this.m_cmiPrvAddressMove,
            this.m_PrvAddressRemove});
            resources.ApplyResources(this.m_cmPrivateAddress, "m_cmPrivateAddress");
            this.m_cmPrivateAddress.Popup += new System.EventHandler(this.m_cmPrivateAddress_Popup);
            // 
            // m_cmiPrvAddressCallToOffice
            // 
            resources.ApplyResources(this.m_cmiPrvAddressCallToOffice, "m_cmiPrvAddressCallToOffice");
            this.m_cmiPrvAddressCallToOffice.Index = 0;
            this.m_cmiPrvAddressCallToOffice.Click += new System.EventHandler(this.m_cmiPrvAddressCallToOffice_Click);
            // 
            // m_cmiPrvAddressCallToMobile
            // 
            resources.ApplyResources(this.m_cmiPrvAddressCallToMobile, "m_cmiPrvAddressCallToMobile");
            this.m_cmiPrvAddressCallToMobile.Index = 1;
            this.m_cmiPrvAddressCallToMobile.Click += new System.EventHandler(this.m_cmiPrvAddressCallToMobile_Click);
            // 
            // m_cmiPrvAddressCallToHome
            // 
            resources.ApplyResources(this.m_cmiPrvAddressCallToHome, "m_cmiPrvAddressCallToHome");
            this.m_cmiPrvAddressCallToHome.Index = 2;
            this.m_cmiPrvAddressCallToHome.Click += new System.EventHandler(this.m_cmiPrvAddressCallToHome_Click);
            // 
            // m_cmiPrvAddressSendMail
            // 
            resources.ApplyResources(this.m_cmiPrvAddressSendMail, "m_cmiPrvAddressSendMail");
            this.m_cmiPrvAddressSendMail.Index = 3;
            this.m_cmiPrvAddressSendMail.Click += new System.EventHandler(this.m_cmiPrvAddressSendMail_Click);
            // 
            // menuItem61
            // 
            resources.ApplyResources(this.menuItem61, "menuItem61");
            this.menuItem61.Index = 4;
            // 
            // m_cmiPrvAddressModify
            // 
            resources.ApplyResources(this.m_cmiPrvAddressModify, "m_cmiPrvAddressModify");
            this.m_cmiPrvAddressModify.Index = 5;
            this.m_cmiPrvAddressModify.Click += new System.EventHandler(this.m_cmiPrvAddressModify_Click);
            // 
            // menuItem2
            // 
            resources.ApplyResources(this.menuItem2, "menuItem2");
            this.menuItem2.Index = 6;
            // 
            // m_cmiPrvAddressMove
            // 
            resources.ApplyResources(this.m_cmiPrvAddressMove, "m_cmiPrvAddressMove");
            this.m_cmiPrvAddressMove.Index = 7;
            this.m_cmiPrvAddressMove.Click += new System.EventHandler(this.PrivateAddressMove_Click);
            // 
            // m_PrvAddressRemove
            // 
            resources.ApplyResources(this.m_PrvAddressRemove, "m_PrvAddressRemove");
            this.m_PrvAddressRemove.Index = 8;
            this.m_PrvAddressRemove.Click += new System.EventHandler(this.m_cmiPrvAddressRemove_Click);
            // 
            // m_cmPrivateAddressGroup
            // 
            this.m_cmPrivateAddressGroup.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.m_cmiPrvAddressGroupNew,
            this.menuItem7,
            this.m_cmiPrvAddressAddByInput,
            this.menuItem63,
            this.m_cmiPrvAddressGroupRename,
            this.m_cmiPrvAddressGroupRemove,
            this.menuItem12,
            this.m_cmiPrvAddressExpand,
            this.m_cmiPrvAddressCollapse});
            resources.ApplyResources(this.m_cmPrivateAddressGroup, "m_cmPrivateAddressGroup");
            // 
            // m_cmiPrvAddressGroupNew
            // 
            resources.ApplyResources(this.m_cmiPrvAddressGroupNew, "m_cmiPrvAddressGroupNew");
            this.m_cmiPrvAddressGroupNew.Index = 0;
            this.m_cmiPrvAddressGroupNew.Click += new System.EventHandler(this.m_cmiPrvAddressGroupNew_Click);
            // 
            // menuItem7
            // 
            resources.ApplyResources(this.menuItem7, "menuItem7");
            this.menuItem7.Index = 1;
            // 
            // m_cmiPrvAddressAddByInput
            // 
            resources.ApplyResources(this.m_cmiPrvAddressAddByInput, "m_cmiPrvAddressAddByInput");
            this.m_cmiPrvAddressAddByInput.Index = 2;
            this.m_cmiPrvAddressAddByInput.Click += new System.EventHandler(this.m_cmiPrvAddressAddByInput_Click);
            // 
            // menuItem63
            // 
            resources.ApplyResources(this.menuItem63, "menuItem63");
            this.menuItem63.Index = 3;
            // 
            // m_cmiPrvAddressGroupRename
            // 
            resources.ApplyResources(this.m_cmiPrvAddressGroupRename, "m_cmiPrvAddressGroupRename");
            this.m_cmiPrvAddressGroupRename.Index = 4;
            this.m_cmiPrvAddressGroupRename.Click += new System.EventHandler(this.m_cmiPrvAddressGroupRename_Click);
            // 
            // m_cmiPrvAddressGroupRemove
            // 
            resources.ApplyResources(this.m_cmiPrvAddressGroupRemove, "m_cmiPrvAddressGroupRemove");
            this.m_cmiPrvAddressGroupRemove.Index = 5;
            this.m_cmiPrvAddressGroupRemove.Click += new System.EventHandler(this.m_cmiPrvAddressGroupRemove_Click);
            // 
            // menuItem12
            // 
            resources.ApplyResources(this.menuItem12, "menuItem12");
            this.menuItem12.Index = 6;
            // 
            // m_cmiPrvAddressExpand
            // 
            resources.ApplyResources(this.m_cmiPrvAddressExpand, "m_cmiPrvAddressExpand");
            this.m_cmiPrvAddressExpand.Index = 7;
            this.m_cmiPrvAddressExpand.Click += new System.EventHandler(this.m_cmiPublicExpand_Click);
            // 
            // m_cmiPrvAddressCollapse
            // 
            resources.ApplyResources(this.m_cmiPrvAddressCollapse, "m_cmiPrvAddressCollapse");
            this.m_cmiPrvAddressCollapse.Index = 8;
            this.m_cmiPrvAddressCollapse.Click += new System.EventHandler(this.m_cmiPublicCollapse_Click);
            // 
            // m_oTimerDraw
            // 
            this.m_oTimerDraw.Tick += new System.EventHandler(this.m_oTimerDraw_Tick);
            // 
            // PhoneBookFrm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.m_pnlBottom);
            this.Controls.Add(this.m_pnlTop);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "PhoneBookFrm";
            this.Load += new System.EventHandler(this.PhoneBookFrm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PhoneBookFrm_FormClosed);
            this.m_pnlTop.ResumeLayout(false);
            this.m_pnlTopBottom.ResumeLayout(false);
            this.m_pnlTopTop.ResumeLayout(false);
            this.m_pnlTopTopRight.ResumeLayout(false);
            this.m_pnlBottom.ResumeLayout(false);
            this.m_pnlBottomTop.ResumeLayout(false);
            this.m_pnlBottomBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
