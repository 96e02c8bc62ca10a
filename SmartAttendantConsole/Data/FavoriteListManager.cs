using System;

using System.Xml;
using System.Net.Sockets;
using System.IO;
using System.Collections;
using System.Windows.Forms;

using XPTable.Models;
using XPTable.Events;

namespace SmartAttendantConsole.Data
{
    /// <summary>
    /// FavoriteListManager에 대한 요약 설명입니다.
    /// </summary>
    //
    // 즐겨찾기 목록을 관리한다.
    internal class FavoriteListManager
    {
        //
        // Constructors
        //
        public FavoriteListManager(AttendantConsoleInfoManager oAttendantConsoleInfoManager)
        {
            // The page numbers and the selected id keep their field initialisers (1, 1 and -1).
            // The image list stays null until GetComposedFavoriteList supplies it.
            this.m_oAttendantConsoleInfoManager = oAttendantConsoleInfoManager;
            // 즐겨찾기의 빠른 추가,삭제를 하기 위한 Hashtable
            this.m_haFavoriteTable = new Hashtable();
            // Source Data를 갖고 있는 List
            this.m_oFavoriteList = new ArrayList();
            // 즐겨찾기 RowList
            this.m_oFavoriteRowList = new ArrayList();
            // MaxId 초기화
            this.m_nMaxId = 0;
        }

        /// <summary>
        /// 즐겨찾기 목록을 초기화 한다.
        /// </summary>
        public void Clear()
        {
            // 페이지 초기화
            this.m_nTotalPage = 1;
            // Everything is reset except the selected id and the image list, which keep their
            // values.
            this.m_nCurrPage = 1;
            // 즐겨찾기의 빠른 추가,삭제를 하기 위한 Hashtable 클리어
            this.m_haFavoriteTable.Clear();
            // Source Data를 갖고 있는 List 클리어
            this.m_oFavoriteList.Clear();
            // 즐겨찾기 RowList 클리어 
            this.m_oFavoriteRowList.Clear();
            // MaxId 0으로 초기화
            this.m_nMaxId = 0;
        }

        #region Xml Parsing
        /// <summary>
        /// 즐겨찾기 자료를 로컬디스크에 저장한다.
        /// </summary>
        public void SaveFavoriteListToLocal()
        {
            // 파일 경로 + 파일명
            string xfilename = Application.StartupPath + @"\FavoriteList.xml";

            // An existing file is first replaced by an empty one. xDoc.Save below rewrites the
            // whole file either way.
            if(File.Exists(xfilename))
            {
                File.Delete(xfilename);

                using(File.Create(xfilename))
                {
                    // Do Nothing.
                }
            }

            XmlDocument xDoc = new XmlDocument();

            xDoc.AppendChild(xDoc.CreateXmlDeclaration("1.0","utf-8","yes"));
            // Loading walks the direct children of this root element.
            xDoc.AppendChild(xDoc.CreateElement("SELDALIO")); // Make Root element (SELDALIO)

            // Element 공통변수
            XmlElement xElement = null;
            // Attribute 공통변수 
            XmlAttribute xAttribute = null;

            // Notify element ---------------------//
            xElement = xDoc.CreateElement("Notify");

            // Loading reads the name attribute of each root child. This element carries the
            // favourites.
            xAttribute = xDoc.CreateAttribute("name");
            xAttribute.Value = "FavoriteList";

            xElement.Attributes.Append(xAttribute);
            xDoc.DocumentElement.AppendChild(xElement);

            // Page element ---------------------//
            xElement = xDoc.CreateElement("Page");

            // The page values are always written as 1, whatever m_nTotalPage and m_nCurrPage hold.
            // This element has no name attribute, so on load parsing it throws, is logged, and the
            // element is skipped.
            xAttribute = xDoc.CreateAttribute("tot-page");
            xAttribute.Value = "1";

            xElement.Attributes.Append(xAttribute);

            xAttribute = xDoc.CreateAttribute("cur-page");
            xAttribute.Value = "1";

            xElement.Attributes.Append(xAttribute);

            xAttribute = xDoc.CreateAttribute("req-size");
            xAttribute.Value = "1";

            xElement.Attributes.Append(xAttribute);

            xDoc.DocumentElement.AppendChild(xElement);

            // Favorite element
            // --------------------------------------------// 

            for(int nIndex = 0;nIndex < this.m_oFavoriteList.Count;nIndex++)
            {
                FavoriteItem favoriteItem = (FavoriteItem)m_oFavoriteList[nIndex];
                xElement = xDoc.CreateElement("Favorite");

                xAttribute = xDoc.CreateAttribute("id");
                xAttribute.Value = favoriteItem.Id.ToString();

                xElement.Attributes.Append(xAttribute);

                xAttribute = xDoc.CreateAttribute("name");
                xAttribute.Value = favoriteItem.Name;

                xElement.Attributes.Append(xAttribute);

                xAttribute = xDoc.CreateAttribute("address");
                xAttribute.Value = favoriteItem.Address;

                xElement.Attributes.Append(xAttribute);

                xAttribute = xDoc.CreateAttribute("desc");
                xAttribute.Value = favoriteItem.Description;

                xElement.Attributes.Append(xAttribute);

                // FirstChild of the root is the Notify element appended above, so the favourites
                // nest under it. Page must stay after Notify, or they would land in Page instead.
                xDoc.DocumentElement.FirstChild.AppendChild(xElement);
            }

            xDoc.Save(xfilename);

            string sDebugMsg = xDoc.OuterXml;

            // The full document, names and addresses included, goes to the debug log.
            Logger.Debug("UI","\r\n====Generate Xml====\r\n" + sDebugMsg);
        }

        /// <summary>
        /// 즐겨찾기 파일을 파싱해서 리스트에 넣는다.
        /// </summary>
        public void LoadFavoriteListFromLocal()
        {
            // 파일 경로 + 파일명
            string xfilename;

            xfilename = Application.StartupPath + @"\FavoriteList.xml";

            // With no file, the current list and m_nMaxId are left as they are.
            if(!File.Exists(xfilename))
            {
                // 파일이 존재하지 않으면 함수 종료.
                Logger.Info("UI", xfilename + "이 존재하지 않음.");
                // return 값이 없으므로 그냥 Return.
                return;
            }

            // Malformed XML throws from Load and propagates. Nothing has been cleared yet at that
            // point.
            XmlDataDocument xlDoc = new XmlDataDocument();
            // 인자로 받아온 파일 이름을 사용하여 로드
            xlDoc.Load(xfilename);

            XmlNode      itemNode = null;
            // Root Tag 를 제외한 하위 태그들을 순회하기 위한 페이지 태그.
            XmlNodeList  itemList = xlDoc.DocumentElement.ChildNodes;
            // 최종 결과 값을 갖는 즐겨찾기 리스트.
            ArrayList arrFavoriteList = new ArrayList();

            // Each root child yields either a list of items or null. Null comes from a child with
            // no name attribute, and it is skipped.
            for (int tempIndex = 0; tempIndex < itemList.Count; tempIndex++)
            {
                // 임시 변수.
                itemNode = itemList[tempIndex];
                object xmlParsingResult = this.FavoriteListXmlParsing(itemNode);

                // 리턴값이 null 이 아닐때 마다 리스트에 추가.
                if (xmlParsingResult != null)
                {
                    arrFavoriteList.Add(xmlParsingResult);
                }
            }

            // 실질적으로 리스트에 담을 공간.
            m_oFavoriteList.Clear();

            // 파싱되어서 넘어온 것들을 리스트에 담는다.
            for (int i = 0; i < arrFavoriteList.Count; i++)
            {
                ArrayList presenceDatas = (ArrayList)arrFavoriteList[i];

                for (int j = 0; j < presenceDatas.Count; j++)
                {
                    m_oFavoriteList.Add(presenceDatas[j]);
                }
            }

            // 페이지 초기화->등록한 갯수만큼 그냥 보여줌.
            m_nTotalPage = 1;
            // Only the source list is replaced; rows and the id table are built later by
            // GetComposedFavoriteList. m_nMaxId is only ever raised by loading, never lowered.
            m_nCurrPage = 1;

            return;
        }
        /// <summary>
        /// 주어진 XML Node 의 Xml을 Parsing 한다.
        /// </summary>
        /// <param name="oXmlNode">Parsing 할 XML Node</param>
        public object FavoriteListXmlParsing(XmlNode oXmlNode)
        {
            try
            {
                XmlNode     subNode = null;	
                // 페이지 태그(User)를 제외한 하위 태그들을 순회하기 위한 페이지 태그.
                XmlNodeList  itemList = null;
                string	    sType = null;

                // A node without a name attribute throws here, lands in the catch and yields null.
                sType = oXmlNode.Attributes["name"].Value;

                // 의사정보 리스트.
                ArrayList arrFavoriteList = new ArrayList();

                // 페이지(User) 태그를 제외한 하위 태그들의 리스트.
                itemList = oXmlNode.ChildNodes;

                // 의사정보 하위 태그들을 순회한다.
                for (int i = 0; i < itemList.Count; i++)
                {
                    // 페이지(User)를 제외한 하위 태그들.
                    subNode = itemList[i];

                    // Children with any other name are ignored.
                    if (subNode.Name.CompareTo("Favorite") == 0)
                    {
                        // A missing attribute or a non-numeric id skips only that favourite.
                        int nId;
                        string sName, sAddress, sDescription;
                        try
                        {
                            nId = int.Parse(subNode.Attributes["id"].Value);
                            sName = subNode.Attributes["name"].Value;
                            sAddress = subNode.Attributes["address"].Value;
                            sDescription = subNode.Attributes["desc"].Value;
                        }
                        catch(Exception ex)
                        {
                            Logger.Debug("UI",ex.StackTrace.ToString());
                            Logger.Debug("UI","====Xml Source====\r\n" + subNode.OuterXml);
                            continue;
                        }

                        // The constructor takes the description before the address.
                        FavoriteItem oFavoriteItem = new FavoriteItem(nId, sName, sDescription, sAddress);

                        // 즐겨찾기 리스트에 담는다.
                        arrFavoriteList.Add(oFavoriteItem);

                        // m_nMaxId keeps the highest id seen. The MaxId getter increments before
                        // returning, so after loading ids 2 and 7 the next reads give 8, then 9.
                        if(nId > m_nMaxId)
                            m_nMaxId = nId;
                    }
                }

                // 임시로 만든 선호목록 리스트를 리턴.
                return arrFavoriteList;
            }
            catch(Exception ex)
            {
                Logger.Debug("UI",ex.StackTrace.ToString());
                Logger.Debug("UI","====Xml Source====\r\n" + oXmlNode.OuterXml);

                // 실패 시 null을 리턴.
                return null;
            }
        }
        #endregion

        #region Public Property
        /// <summary>
        /// Selected 된 객체의 Id 값을 리턴하거나 셋팅하는 프로퍼티
        /// </summary>
        public int SelectedId
        {
            get
            {
                return m_nSelectedFavoriteId;
            }
            set
            {
                m_nSelectedFavoriteId = value;
            }
        }

        // 즐겨찾기 로우 리턴
        public ArrayList FavoriteRowList
        {
            get
            {
                return m_oFavoriteRowList;   
            }
        }
        #endregion

        #region Public Method

        #region != Favorite >
        /// <summary>
        /// 주어진 FavoriteId 에 해당되는 FavoriteItem 이 있는지 여부를 리턴한다.
        /// </summary>
        /// <param name="nGroupId"></param>
        /// <returns></returns>
        public bool IsContainFavorite(int nGroupId)
        {
            // The table holds only items that have a row. A loaded item is not found until
            // GetComposedFavoriteList or AddFavorite has run.
            if (m_haFavoriteTable.ContainsKey(nGroupId) == true)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 주어진 FavoriteId 에 해당되는 FavoriteItem 인스턴스를 리턴한다.
        /// </summary>
        /// <param name="nGroupId"></param>
        /// <returns></returns>
        public FavoriteItem GetFavorite(int nGroupId)
        {
            // Returns null when the id has no row.
            if (m_haFavoriteTable.ContainsKey(nGroupId) == true)
            {
                return (FavoriteItem)m_haFavoriteTable[nGroupId];
            }
            return null;
        }

        /// <summary>
        /// 주어진 FavoriteId 에 해당하는 즐겨찾기를 Select 한다.
        /// </summary>
        /// <param name="nFavoriteId"></param>
        /// <param name="isSelect"></param>
        public void SelectFavorite(int nFavoriteId, bool isSelect)
        {
            // Icons are repainted whatever isSelect is; the flag only decides whether the stored
            // id changes. Every row but the matching one gets the unselected icon.
            if(isSelect)
            {
                this.m_nSelectedFavoriteId = nFavoriteId;
            }

            Row oRow        = null;
            FavoriteItem oFavoriteItem  = null;

            for(int nIndex = 0;nIndex < this.m_oFavoriteRowList.Count;nIndex++)
            {
                oRow        = (Row) this.m_oFavoriteRowList[nIndex];
                oFavoriteItem = (FavoriteItem) oRow.Tag;

                if(oFavoriteItem.Id == nFavoriteId)
                {
                    // This needs m_ImgListFavoriteStatus from GetComposedFavoriteList, holding at
                    // least four images for index 3.
                    oRow.Cells[0].Image = this.m_ImgListFavoriteStatus.Images[FavoriteListManager.FAVORITE_SELECT];
                }
                else
                {
                    oRow.Cells[0].Image = this.m_ImgListFavoriteStatus.Images[FavoriteListManager.FAVORITE_UN_SELECT];
                }
            }
        }
        /// <summary>
        /// 즐겨찾기 로우 ( Grid에 갈 공간 ) 를  FavoriteRowList 에 추가한다.
        /// </summary>
        /// <param name="oImgListGroupStatus"></param>
        /// <param name="oFavoriteItem"></param>
        /// <returns></returns>
        public Row AddFavoriteRow(ImageList oImgListGroupStatus,FavoriteItem oFavoriteItem)
        {
            Row oRow = null;
            oRow = new Row();
            //
            // 즐겨찾기 아이콘 리스트에서 0번 인덱스는 일반이므로 일반즐겨찾기 셋팅.
            Cell oCell = new Cell(oFavoriteItem.Name, oImgListGroupStatus.Images[FAVORITE_UN_SELECT]);

            // The row goes into the row list before the id is registered. Hashtable.Add below
            // throws ArgumentException for an id already present, and the row stays in the list.
            oRow.Cells.Add(oCell);

            // 동적으로 만들어지는 Row와 FavoriteItem 을 연결.
            oRow.Tag = oFavoriteItem;

            // 만들어진 Row를 FavoriteList에 넣는다.
            this.m_oFavoriteRowList.Add(oRow);

            // Hashtable에 즐겨찾기 아이디,FavoriteItem 로 등록
            m_haFavoriteTable.Add(oFavoriteItem.Id, oFavoriteItem);

            return oRow;
        }


        /// <summary>
        /// FavoriteList 에 FavoriteItem 을 모두 넣는다.
        /// </summary>
        /// <param name="oPresenceList"></param>
        /// <param name="nCurrPage"></param>
        /// <param name="nTotalPage"></param>
        public void AddFavoriteList(ArrayList oPresenceList,int nCurrPage, int nTotalPage)
        {
            // Items are appended rather than replacing existing ones, and they get no rows. Each
            // must be a FavoriteItem, because saving and row building cast them.
            for (int nIndex = 0; nIndex < oPresenceList.Count; nIndex++)
            {
                // 즐겨찾기 리스트에 추가.
                this.m_oFavoriteList.Add(oPresenceList[nIndex]);
            }

            // These page values are kept only in memory; saving always writes 1.
            this.m_nCurrPage = nCurrPage;
            this.m_nTotalPage = nTotalPage;
        }

        /// <summary>
        /// 전달된 Favorite 을 추가한다(로컬에서만 추가 처리하고 서버에는 보내지 않음).
        /// </summary>
        public Row AddFavorite(FavoriteItem oFavoriteItem)
        {
            // 즐겨찾기 Item 을 즐겨찾기의 원본 리스트에 추가.
            m_oFavoriteList.Add(oFavoriteItem);

            // 즐겨찾기 ROW(그리드에 사용할 로우)리스트에 추가.
            Row oRow = AddFavoriteRow(this.m_ImgListFavoriteStatus, oFavoriteItem);

            return oRow;
        }

        /// <summary>
        /// 전달된 Favorite 을 삭제한다(로컬에서만 삭제 처리하고 서버에는 보내지 않음).
        /// </summary>
        public Row DeleteFavorite(FavoriteItem oFavoriteItem)
        {
            // 즐겨찾기 리스트에서 제거 됨.
            m_haFavoriteTable.Remove(oFavoriteItem.Id);
            // The id table and the rows are matched by Id, but the source list is matched by
            // Equals through ArrayList.Remove.
            FavoriteItem oRetItem = null;

            m_oFavoriteList.Remove(oFavoriteItem);
            Row oFavoriteRow = null;

            for(int nIndex = 0;nIndex < this.m_oFavoriteRowList.Count;nIndex++)
            {
                oFavoriteRow = (Row)m_oFavoriteRowList[nIndex];
                oRetItem = (FavoriteItem) oFavoriteRow.Tag;

                if(oRetItem.Id == oFavoriteItem.Id)
                {
                    m_oFavoriteRowList.Remove(oFavoriteRow);
                    break;
                }
            }

            // When no row matches, this is the last row scanned rather than null. It is null only
            // for an empty row list.
            return oFavoriteRow;
        }

        /// <summary>
        /// 전달된 Favorite Id 에 해당되는 Favorite 을 삭제한다.
        /// </summary>
        /// <param name="nGroupId"></param>
        public void DeleteFavorite(int nGroupId)
        {
            // Hashtable에서 즐겨찾기 아이템 제거.
            m_haFavoriteTable.Remove(nGroupId);
            FavoriteItem oFavoriteItem = null;

            // 즐겨찾기의 원본 리스트에서 삭제.
            for(int nIndex = 0;nIndex < this.m_oFavoriteList.Count;nIndex++)
            {
                oFavoriteItem  = (FavoriteItem)m_oFavoriteList[nIndex];

                if(oFavoriteItem.Id == nGroupId)
                {
                    // 생성된 원본 FavoriteItem을 즐겨찾기 리스트에서 삭제.
                    m_oFavoriteList.Remove(oFavoriteItem);
                }
            }

            Row oFavoriteRow = null;

            for(int nIndex = 0;nIndex < this.m_oFavoriteRowList.Count;nIndex++)
            {
                // Row 는 FavoriteItem 을 Tag 로 가지고 있으므로 FavoriteItem 형으로 변환해서 써도 된다.
                oFavoriteRow = (Row)m_oFavoriteRowList[nIndex];
                oFavoriteItem = (FavoriteItem) oFavoriteRow.Tag;

                if (oFavoriteItem.Id == nGroupId)
                {
                    //
                    // 즐겨찾기 ROW(그리드에 사용할 로우)리스트에서 삭제.
                    m_oFavoriteRowList.Remove(oFavoriteRow);
                }
            }
        }

        /// <summary>
        /// 전달된 Favorite 을 수정한다(로컬에서만 수정 처리하고 서버에는 보내지 않음).
        /// 이 함수는 외부에서 호출 된다.
        /// </summary>
        /// <param name="oFavoriteItem"></param>
        public void ModifyFavorite(FavoriteItem oFavoriteItem)
        {            
            // Only the first matching row's cell text changes. The FavoriteItem held in the list
            // and table is not replaced, so other fields change only if the caller passed that
            // same instance.
            FavoriteItem oRetItem = null;
            Row oFavoriteRow = null;

            for (int nIndex = 0; nIndex < this.m_oFavoriteRowList.Count; nIndex++)
            {
                oFavoriteRow = (Row)m_oFavoriteRowList[nIndex];
                oRetItem = (FavoriteItem)oFavoriteRow.Tag;

                if(oRetItem.Id == oFavoriteItem.Id)
                {
                    oFavoriteRow.Cells[0].Text = oFavoriteItem.Name;
                    break;
                }
            }
        }


        /// <summary>
        /// 즐겨찾기 리스트를 기반으로 여러개의 즐겨찾기 Row 를 담은 리스트를 리턴.
        /// </summary>
        /// <param name="oImgListFavoriteStatus"></param>
        public ArrayList GetComposedFavoriteList(ImageList oImgListFavoriteStatus)
        {
            // The image list is kept for later AddFavorite and SelectFavorite calls.
            this.m_ImgListFavoriteStatus = oImgListFavoriteStatus;
            // 임시 FavoriteItem.
            FavoriteItem oFavoriteItem = null;

            // Rows are appended without clearing, so this expects an empty row list and table
            // (after Clear). A second call with the same items throws in Hashtable.Add.
            for (int nIndex = 0; nIndex < m_oFavoriteList.Count; nIndex++)
            {
                // 즐겨찾기 리스트
                oFavoriteItem = (FavoriteItem)m_oFavoriteList[nIndex];

                AddFavoriteRow(m_ImgListFavoriteStatus, oFavoriteItem);
            }

            return this.m_oFavoriteRowList;
        }
        /// <summary>
        /// 이미 만들어진 즐겨찾기 Row 를 담은 리스트를 리턴.
        /// </summary>
        public ArrayList GetComposedFavoriteComplatedList()
        {
            return this.m_oFavoriteRowList;
        }
        #endregion

        #endregion

        // 리스트에서 사용할 즐겨찾기 아이콘 인덱스(일반,선택)
        private const int FAVORITE_UN_SELECT = 0;
        /// <summary>
        /// These are indexes into the status image list: 0 for normal, 3 for selected.
        /// </summary>
        private const int FAVORITE_SELECT = 3;
        //
        // 이 Manager 의 Owner
        protected AttendantConsoleInfoManager m_oAttendantConsoleInfoManager;

        // 리스트로 표시할 즐겨찾기 리스트
        protected int   m_nMaxId;
        /// <summary>
        /// Keyed by Id, holding only items that have rows.
        /// </summary>
        protected Hashtable m_haFavoriteTable;
        protected ArrayList m_oFavoriteList;
        protected ArrayList m_oFavoriteRowList;

        // 최대 페이지 번호
        protected int m_nTotalPage = 1;

        // 현재 페이지 번호
        protected int m_nCurrPage = 1;

        // 선택된 로우의 아이디
        protected int m_nSelectedFavoriteId = -1;

        // Favorite StatusImageList
        protected ImageList m_ImgListFavoriteStatus;

        #region 속성
        /// <summary>
        /// 현재 페이지 번호를 리턴하는 읽기 전용 프로퍼티.
        /// </summary>
        public int CurrentPage { get { return this.m_nCurrPage; } }

        /// <summary>
        /// 총 페이지 수를 갖는 페이지 번호를 리턴하는 읽기 전용 프로퍼티.
        /// </summary>
        public int TotalPage { get { return this.m_nTotalPage;} }

        /// <summary>
        /// 현재 페이지(CurrentPage)와 최대 페이지(TotalPage)를 비교해서
        /// 페이지가 가득 찼는지의 여부를 리턴하는 읽기 전용 프로퍼티.
        /// </summary>
        public bool Filled { get { if (m_nCurrPage == m_nTotalPage) return true;  else  return false; } }

        /// <summary>
        /// 즐겨찾기 Maxid 를 리턴하는 프로퍼티 즐겨찾기 추가시 maxid++
        /// </summary>
        public int MaxId { get { this.m_nMaxId++; return this.m_nMaxId; } set { this.m_nMaxId = value; } }

        #endregion
    }
}
