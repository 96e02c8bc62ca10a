/*
 * Keeps the console's combined list of short messages and voice mails as ListViewItem rows, each
 * carrying its MsgInfo in Tag, together with paging state and per-type counts. Rows come in either
 * as a server page through AddTotalMsgList or one at a time through AddNewItem, which puts the
 * newest first and caps the list at 100. DeleteMessage and SetReadMessage find rows by MessageId.
 * SaveMessageListToLocal writes the rows to a per-user XML file under the application folder.
 * LoadMessageListFromLocal reads that file back through MessageListXmlParsing into a
 * SELDALIOMessageList, setting the counters but not adding rows. GetComposedMsgList returns the
 * list instance itself rather than a copy.
 */
using System;
using System.Xml;
using System.Collections;
using System.Windows.Forms;
using SmartAttendantConsole.SELDALIO;

namespace SmartAttendantConsole.Data
{
	/// <summary>
	/// Summary description for MsgListComposer.
	/// </summary>
	public class MsgListComposer
	{
		/// <summary>
		/// Only used to read UserId, which names the local save file.
		/// </summary>
		private AttendantConsoleInfoManager m_oAttendantConsoleInfoManager;

		/// <summary>
		/// Page numbers are 1-based. Clear and a missing save file reset both to 1, and
		/// AddTotalMsgList overwrites them with the values passed in.
		/// </summary>
		private int m_nTotalMsgCurrPage = 1;
		private int m_nTotalMsgTotalPage = 1;
		/// <summary>
		/// False after InitMessageList; set true once AddTotalMsgList has added a page or
		/// LoadMessageListFromLocal finds no save file.
		/// </summary>
		private bool m_bTotalMsgFilled;


		/// <summary>
		/// The per-type counts are kept apart from the list. AddNewItem and DeleteMessage adjust
		/// them, MessageListXmlParsing and the setters overwrite them, and AddTotalMsgList leaves
		/// them alone.
		/// </summary>
		private int m_nShortMsgCount ;
		private int m_nVoiceMailCount ;

		// Message List
		private ArrayList m_oMsgList;

		/// <summary>
		/// 총 메시지 리스트를  page 정보.
		/// </summary>
		public int TotalMessageCurrentPage
		{
			get
			{
				return m_nTotalMsgCurrPage;
			}
		}
		/// <summary>
		/// 전체 페이지.
		/// </summary>
		public int TotalMessageTotalPage
		{
			get
			{
				return m_nTotalMsgTotalPage;
			}
		}

		/// <summary>
		/// 다음 페이지에 Message가 더 있으면, true.
		/// 더이상 메시지가 없으면, false.
		/// </summary>
		public bool HasMorePage
		{
			get
			{
				// More pages remain only while the total exceeds the current page: current 1 of 3
				// gives true, current 3 of 3 gives false.
				if(m_nTotalMsgTotalPage > m_nTotalMsgCurrPage)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
		}
		/// <summary>
		/// ShortMessage 개수.
		/// </summary>
		public int ShortMessageCount
		{
			get
			{
				return m_nShortMsgCount;
			}
			set
			{
				m_nShortMsgCount = value;
			}
		}
		/// <summary>
		/// Voice Mail 개수.
		/// </summary>
		public int VoiceMailCount
		{
			get
			{
				return m_nVoiceMailCount;
			}
			set
			{
				m_nVoiceMailCount = value;
			}
		}
		/// <summary>
		/// Total Message (Short+ Voice) 메시지 총 개수.
		/// </summary>
		public int TotalMessageCount
		{
			get
			{
				// Counts the rows actually held, whatever their type, rather than summing the two
				// counters.
				return m_oMsgList.Count;
			}
		}
		/// <summary>
		/// 초기 메시지 리스트가 메시지를 모두 가져온 상태(True)인지, 리스트 페이지당 10개씩 파일(False) 상태가인지?
		/// </summary>
		public bool TotalMessageFilled
		{
			get
			{
				return m_bTotalMsgFilled;
			}
		}
		/// <summary>
		/// Object Constructor.
		/// Takes AttendatnConsoleInfoManager Class's instance as an argument.
		/// </summary>
		public MsgListComposer(AttendantConsoleInfoManager oAttendantConsoleInfoManager)
		{
			m_oAttendantConsoleInfoManager = oAttendantConsoleInfoManager;
			// The list instance is created once and reused. Clear and InitMessageList empty it in
			// place, so a reference obtained from GetComposedMsgList keeps pointing at the live
			// list.
			m_oMsgList = new ArrayList();
		}
		/// <summary>
		/// Clear Message List.
		/// </summary>
		public void Clear()
		{
			// Resets paging and empties the list, but the short and voice counts keep their
			// values.
			m_nTotalMsgCurrPage = 1;
			m_nTotalMsgTotalPage = 1;

			this.InitMessageList();
		}

		/// <summary>
		/// 메시지 리스트 Reset.
		/// Total Message Box/Short Message List/Voice Mail List를
		/// List Box의 ListViewItem을 Clear Method로 모두 삭제를 하면,
		/// Click Event가 발생하지 않아, 한번만 클릭을 하면 Exception이 발생하는 문제가 있다.
		/// 메시지 리스트는 초기에 Bind 하고,SetTotalFilled 호출된 상태가 되면,
		/// 이후 Clear Method를 호출하지 않고, DataBinding을 다시 Set 해준다. 
		/// </summary>
		public void InitMessageList()
		{
			// Marks the list unfilled, so the next page added through AddTotalMsgList sets the
			// flag again.
			m_bTotalMsgFilled = false;
			m_oMsgList.Clear();
		}

		/// <summary>
		/// Total Message List에서 특정 항목을 삭제한다.
		/// </summary>
		/// <param name="oMsgInfo"></param>
		public void DeleteMessage(MsgInfo oMsgInfo)
		{
			// Matches on MessageId only, removes the first match and stops. If no row matches, the
			// list and the counts are unchanged.
			for(int i = 0 ; i < m_oMsgList.Count ; i++)
			{
				// Tag가 MsgInfo.
				MsgInfo oTmp = (MsgInfo)((ListViewItem)m_oMsgList[i]).Tag;
				if(oTmp.MessageId == oMsgInfo.MessageId)
				{
					// The counter to decrement is chosen from the argument's MessageType, not from
					// the stored row's type.
					if(oMsgInfo.MessageType == MsgTypes.Voice)
					{
						m_nVoiceMailCount--;
					}
					else if(oMsgInfo.MessageType == MsgTypes.Short)
					{
						m_nShortMsgCount--;
					}
					m_oMsgList.RemoveAt(i);
					return;
				}
			}
		}

		/// <summary>
		/// MessageId에 해당되는 Message를 전채 목록에서 삭제한다. 
		/// </summary>
		/// <param name="sMessageId"></param>
		public void DeleteMessage(string sMessageId)
		{
			for(int i = 0 ; i < m_oMsgList.Count ; i++)
			{	
				// Every Tag is a MsgInfo, because AddItem and AddNewItem set it before adding the
				// row.
				MsgInfo oTmp = (MsgInfo)((ListViewItem)m_oMsgList[i]).Tag;
				if(oTmp.MessageId == sMessageId)
				{
					// Same search as the MsgInfo overload, but here the counter is chosen from the
					// stored row's own MessageType.
					if(oTmp.MessageType == MsgTypes.Voice)
					{
						m_nVoiceMailCount--;
					}
					else if(oTmp.MessageType == MsgTypes.Short)
					{
						m_nShortMsgCount--;
					}
					m_oMsgList.RemoveAt(i);
					return;
				}
			}
		}
		/// <summary>
		/// Short Message 리스트와 VOice Mail 리스트에 대해서 메시지를 읽었다는 표시를 한다.
		/// </summary>
		/// <param name="sMessageId"></param>
		public void SetReadMessage(string sMessageId)
		{
			// Marks only the first row with a matching id; an unknown id changes nothing.
			for(int i = 0 ; i < m_oMsgList.Count ; i++)
			{
				ListViewItem tmp = (ListViewItem)m_oMsgList[i];
				if(((MsgInfo)tmp.Tag).MessageId == sMessageId)
				{
					// 메시지에 이미 읽었다는 표시를 했으므로, 현재 상태로는 Get하지 않는다.
					((MsgInfo)tmp.Tag).IsOpen = true;

					if(((MsgInfo)tmp.Tag).MessageType == MsgTypes.Short)
					{
						// Image indexes follow AddItem: 0 is unread short, 1 is read short, 2 is
						// unread voice and 3 is read voice. A read row therefore moves to its
						// type's second icon.
						tmp.ImageIndex = 1; 
						((MsgInfo)tmp.Tag).IsOpen = true;
						break;
					}
					else if(((MsgInfo)tmp.Tag).MessageType == MsgTypes.Voice)
					{
						tmp.ImageIndex = 3; 
						((MsgInfo)tmp.Tag).IsOpen = true;
						break;
					}
				}
			}
		}
		/// <summary>
		/// Save Messsage List to Local.
		/// </summary>
		public void SaveMessageListToLocal()
		{
			// LoadMessageListFromLocal builds the same path, so both use
			// StartupPath\<UserId>-TotalMessageList.xml.
			string fileRoot = Application.StartupPath + "\\" 
				+ m_oAttendantConsoleInfoManager.UserId + "-TotalMessageList.xml";
			
			/// If the File Exist, Remove and Add New One.
			if(System.IO.File.Exists(fileRoot))
			{
				// An existing file is deleted and recreated empty. Disposing the stream at once
				// releases the handle, so xmlDoc.Save below can open and overwrite the file. If no
				// file exists, Save creates it.
				System.IO.File.Delete(fileRoot);
				using(System.IO.File.Create(fileRoot))
				{
				}
			}
			
			/// Create Default SELDALIO XmlDoc.
			XmlDocument xmlDoc = SELDALIO.SSCPCMProvider.GetDefaultSELDALIOXmlDoc(
				MsgConstant.SELDALIO_MSG_TOTAL_MESSAGE_LIST, 
				0, 
				SELDALIOCmdTypes.Response);
			
			XmlElement msgBoxType = null;
			XmlAttribute msgBoxTypeAttr = null;

			msgBoxType = xmlDoc.CreateElement("MessageBoxType");

			// The page attributes are always written as 1, so a reloaded list reports one page of
			// size 1 whatever the in-memory paging was.
			msgBoxTypeAttr = xmlDoc.CreateAttribute("tot-page");
			msgBoxTypeAttr.Value = "1";
			msgBoxType.Attributes.Append(msgBoxTypeAttr);

			msgBoxTypeAttr = xmlDoc.CreateAttribute("cur-page");
			msgBoxTypeAttr.Value = "1";
			msgBoxType.Attributes.Append(msgBoxTypeAttr);

			msgBoxTypeAttr = xmlDoc.CreateAttribute("req-size");
			msgBoxTypeAttr.Value = "1";
			msgBoxType.Attributes.Append(msgBoxTypeAttr);

			XmlElement msgItem = null;
			XmlElement element = null;

			// Rows are written in list order, which is newest first for rows added by AddNewItem.
			// Rows of any other type are skipped.
			for(int i = 0 ; i < m_oMsgList.Count ; i++)
			{
				// Tag가 MsgInfo.
				MsgInfo oTmp = (MsgInfo)((ListViewItem)m_oMsgList[i]).Tag;

				// Short Message
				if(oTmp.MessageType == MsgTypes.Short)
				{
					msgItem = xmlDoc.CreateElement("ShortMessageItem");
					
					// ShortMessageItem - Attributes
					msgBoxTypeAttr = xmlDoc.CreateAttribute("id");
					// Short items store their MessageId as id.
					// After a reload it becomes their MessageId again.
					msgBoxTypeAttr.Value = oTmp.MessageId;
					msgItem.Attributes.Append(msgBoxTypeAttr);

					msgBoxTypeAttr = xmlDoc.CreateAttribute("read");
					// read is written as the literal "true" or "false", and MessageListXmlParsing
					// compares it against "true".
					if(oTmp.IsOpen)
					{
						msgBoxTypeAttr.Value = "true";
					}
					else
					{
						msgBoxTypeAttr.Value = "false";
					}
					msgItem.Attributes.Append(msgBoxTypeAttr);
					
					element = xmlDoc.CreateElement("From");
							
					msgBoxTypeAttr = xmlDoc.CreateAttribute("id");
					msgBoxTypeAttr.Value = oTmp.FromUserId;
					element.Attributes.Append(msgBoxTypeAttr);

					msgBoxTypeAttr = xmlDoc.CreateAttribute("name");
					msgBoxTypeAttr.Value = oTmp.FromUserName;
					element.Attributes.Append(msgBoxTypeAttr);

					msgBoxTypeAttr = xmlDoc.CreateAttribute("address");
					msgBoxTypeAttr.Value = oTmp.FromAddress;
					element.Attributes.Append(msgBoxTypeAttr);

					msgItem.AppendChild(element);

					element = xmlDoc.CreateElement("Time");
							
					// ReceiveTime is split into whole fields, so anything below a second is lost:
					// 14:05:09.750 is written as hour 14, minute 5, seconds 9.
					msgBoxTypeAttr = xmlDoc.CreateAttribute("year");
					msgBoxTypeAttr.Value = oTmp.ReceiveTime.Year.ToString();
					element.Attributes.Append(msgBoxTypeAttr);

					msgBoxTypeAttr = xmlDoc.CreateAttribute("month");
					msgBoxTypeAttr.Value = oTmp.ReceiveTime.Month.ToString();
					element.Attributes.Append(msgBoxTypeAttr);

					msgBoxTypeAttr = xmlDoc.CreateAttribute("day");
					msgBoxTypeAttr.Value = oTmp.ReceiveTime.Day.ToString();
					element.Attributes.Append(msgBoxTypeAttr);

					msgBoxTypeAttr = xmlDoc.CreateAttribute("hour");
					msgBoxTypeAttr.Value = oTmp.ReceiveTime.Hour.ToString();
					element.Attributes.Append(msgBoxTypeAttr);

					msgBoxTypeAttr = xmlDoc.CreateAttribute("minute");
					msgBoxTypeAttr.Value = oTmp.ReceiveTime.Minute.ToString();
					element.Attributes.Append(msgBoxTypeAttr);

					msgBoxTypeAttr = xmlDoc.CreateAttribute("seconds");
					msgBoxTypeAttr.Value = oTmp.ReceiveTime.Second.ToString();
					element.Attributes.Append(msgBoxTypeAttr);

					msgItem.AppendChild(element);

					element = xmlDoc.CreateElement("Message");
							
					msgBoxTypeAttr = xmlDoc.CreateAttribute("subject");
					msgBoxTypeAttr.Value = oTmp.Subject;
					element.Attributes.Append(msgBoxTypeAttr);

					msgBoxTypeAttr = xmlDoc.CreateAttribute("content");
					msgBoxTypeAttr.Value = oTmp.MessageContent;
					element.Attributes.Append(msgBoxTypeAttr);

					msgItem.AppendChild(element);
					msgBoxType.AppendChild(msgItem);
				}
				// Voice Mail Short Message
				else if(oTmp.MessageType == MsgTypes.Voice)
				{
					// Voice items write no From id and no Message element, so the file keeps no
					// subject or content for a voice mail.
					msgItem = xmlDoc.CreateElement("VoiceMailItem");
					
					// VoiceMailItem - Attributes
					msgBoxTypeAttr = xmlDoc.CreateAttribute("id");
					msgBoxTypeAttr.Value = oTmp.MessageId;
					msgItem.Attributes.Append(msgBoxTypeAttr);

					msgBoxTypeAttr = xmlDoc.CreateAttribute("read");
					if(oTmp.IsOpen)
					{
						msgBoxTypeAttr.Value = "true";
					}
					else
					{
						msgBoxTypeAttr.Value = "false";
					}
					msgItem.Attributes.Append(msgBoxTypeAttr);

					element = xmlDoc.CreateElement("From");

					msgBoxTypeAttr = xmlDoc.CreateAttribute("name");
					msgBoxTypeAttr.Value = oTmp.FromUserName;
					element.Attributes.Append(msgBoxTypeAttr);

					msgBoxTypeAttr = xmlDoc.CreateAttribute("address");
					msgBoxTypeAttr.Value = oTmp.FromAddress;
					element.Attributes.Append(msgBoxTypeAttr);

					msgItem.AppendChild(element);

					element = xmlDoc.CreateElement("Time");
							
					msgBoxTypeAttr = xmlDoc.CreateAttribute("year");
					msgBoxTypeAttr.Value = oTmp.ReceiveTime.Year.ToString();
					element.Attributes.Append(msgBoxTypeAttr);

					msgBoxTypeAttr = xmlDoc.CreateAttribute("month");
					msgBoxTypeAttr.Value = oTmp.ReceiveTime.Month.ToString();
					element.Attributes.Append(msgBoxTypeAttr);

					msgBoxTypeAttr = xmlDoc.CreateAttribute("day");
					msgBoxTypeAttr.Value = oTmp.ReceiveTime.Day.ToString();
					element.Attributes.Append(msgBoxTypeAttr);

					msgBoxTypeAttr = xmlDoc.CreateAttribute("hour");
					msgBoxTypeAttr.Value = oTmp.ReceiveTime.Hour.ToString();
					element.Attributes.Append(msgBoxTypeAttr);

					msgBoxTypeAttr = xmlDoc.CreateAttribute("minute");
					msgBoxTypeAttr.Value = oTmp.ReceiveTime.Minute.ToString();
					element.Attributes.Append(msgBoxTypeAttr);

					msgBoxTypeAttr = xmlDoc.CreateAttribute("seconds");
					msgBoxTypeAttr.Value = oTmp.ReceiveTime.Second.ToString();
					element.Attributes.Append(msgBoxTypeAttr);

					msgItem.AppendChild(element);
				
					msgBoxType.AppendChild(msgItem);
				}
			}

			// The box element goes under the root's first child. That child is among the root
			// children that LoadMessageListFromLocal hands to MessageListXmlParsing.
			xmlDoc.DocumentElement.FirstChild.AppendChild(msgBoxType);
			xmlDoc.Save(fileRoot);

			string strMskQueue = xmlDoc.OuterXml;
			Logger.Debug("UI", "\r\n====Save Generate Xml====\r\n" + strMskQueue);
		}

		/// <summary>
		/// Get Message List from Local.
		/// </summary>
		public SELDALIOMessageList LoadMessageListFromLocal()
		{
			string fileRoot = Application.StartupPath + "\\" 
				+ m_oAttendantConsoleInfoManager.UserId + "-TotalMessageList.xml";

			// With no save file, the composer is reset to an empty, filled state with zero counts.
			// The method then returns null, the same value a failed parse gives.
			if(!System.IO.File.Exists(@fileRoot))
			{
				Logger.Info("UI", fileRoot + "이 존재하지 않음.");
				this.InitMessageList();
				m_nTotalMsgCurrPage = 1;
				m_nTotalMsgTotalPage = 1;
				m_nVoiceMailCount = 0;
				m_nShortMsgCount = 0;
				m_bTotalMsgFilled = true;
				return null;
			}
			
			// Only the rows are emptied here. The parse below fills the returned
			// SELDALIOMessageList, not m_oMsgList.
			this.InitMessageList();

			XmlDataDocument oXmlDoc = new XmlDataDocument();
			// A null resolver keeps Load from fetching any external DTD or entity that the file
			// refers to.
			oXmlDoc.XmlResolver = null;
			oXmlDoc.Load(@fileRoot);

			XmlNode oXmlNode = null;
			XmlNodeList oChildList = oXmlDoc.DocumentElement.ChildNodes;

			SELDALIOMessageList objSELDALIOMessageList = null;

			// Each child of the root is parsed, and each result overwrites the last. The return
			// value therefore comes from the final child, or is null if that child failed to
			// parse.
			for(int i = 0 ; i < oChildList.Count ; ++i)
			{
				oXmlNode = oChildList[i];
				objSELDALIOMessageList = (SELDALIOMessageList)this.MessageListXmlParsing(oXmlNode);
			}
			
			return objSELDALIOMessageList;
		}

		
		/// <summary>
		/// Xml Parsing Method to get Message List.
		/// </summary>
		/// <param name="oXmlNode"></param>
		/// <returns></returns>
		public object MessageListXmlParsing(XmlNode oXmlNode)
		{
			try
			{
				XmlNode oChildNode = null;

				XmlNodeList oChildList;

				// The node must carry name and id attributes, and id must parse as a uint. A
				// missing attribute or a bad number throws inside the try, and the method returns
				// null.
				string sName = oXmlNode.Attributes["name"].Value;
				uint nId = uint.Parse(oXmlNode.Attributes["id"].Value);

				SELDALIOMessageList objSELDALIOMessageList = new SELDALIOMessageList(sName, nId);

				oChildList = oXmlNode.ChildNodes;
				int cShortMessageItemCount = 0;
				int cVoiceMailItemCount = 0;


				for(int i = 0 ; i < oChildList.Count ; ++i)
				{
					oChildNode = oChildList[i];

					// Only MessageBoxType children are read; any other child is ignored.
					if(oChildNode.Name.CompareTo("MessageBoxType") == 0)
					{
						objSELDALIOMessageList.TotalPage = int.Parse(oChildNode.Attributes["tot-page"].Value);
						objSELDALIOMessageList.CurrentPage = int.Parse(oChildNode.Attributes["cur-page"].Value);
						objSELDALIOMessageList.PageSize = int.Parse(oChildNode.Attributes["req-size"].Value);

						XmlNode oMessageBoxNode = null;
						XmlNode oMessageDetailNode = null;

						MsgInfo oMsgInfo = null;

						// Each item node becomes one MsgInfo, added to MessageList in file order.
						for(int j = 0 ; j < oChildNode.ChildNodes.Count ; ++j)
						{
							oMessageBoxNode = oChildNode.ChildNodes[j];

							// A fresh MsgInfo is made for each item, and the typed branches
							// replace it with one of the matching MsgTypes.
							oMsgInfo= new MsgInfo();
							// 2007.06.26 - Local File로 가지고 있던 Message List의 ShortMessageItem Node.
							if(oMessageBoxNode.Name.CompareTo("ShortMessageItem") == 0)
							{
								oMsgInfo = new MsgInfo(MsgTypes.Short);
								oMsgInfo.MessageId = oMessageBoxNode.Attributes["id"].Value;
								
								// A missing read attribute leaves IsOpen at the MsgInfo default.
								// Any value other than exactly "true" reads as unread.
								if(oMessageBoxNode.Attributes["read"] != null)
								{
									if(oMessageBoxNode.Attributes["read"].Value.CompareTo("true") == 0)
									{
										oMsgInfo.IsOpen = true;
									}
									else
									{
										oMsgInfo.IsOpen = false;
									}
								}

								for(int z = 0 ; z < oMessageBoxNode.ChildNodes.Count ; ++z)
								{
									oMessageDetailNode = oMessageBoxNode.ChildNodes[z];

									if(oMessageDetailNode.Name.CompareTo("From") == 0)
									{
										// The From attributes are optional, so voice items saved
										// without an id still load.
										if(oMessageDetailNode.Attributes["id"] != null)
										{
											oMsgInfo.FromUserId = oMessageDetailNode.Attributes["id"].Value;
										}
										if(oMessageDetailNode.Attributes["name"] != null)
										{
											oMsgInfo.FromUserName = oMessageDetailNode.Attributes["name"].Value;
										}
										if(oMessageDetailNode.Attributes["address"] != null)
										{
											oMsgInfo.FromAddress = oMessageDetailNode.Attributes["address"].Value;
										}
									}
									else if(oMessageDetailNode.Name.CompareTo("Time")  == 0)
									{
										int nYear = int.Parse(oMessageDetailNode.Attributes["year"].Value);
										int nMonth = int.Parse(oMessageDetailNode.Attributes["month"].Value);
										int nDay = int.Parse(oMessageDetailNode.Attributes["day"].Value);
										int nHour = int.Parse(oMessageDetailNode.Attributes["hour"].Value);
										int nMinute = int.Parse(oMessageDetailNode.Attributes["minute"].Value);
										int nSeconds = int.Parse(oMessageDetailNode.Attributes["seconds"].Value);
										
										// The DateTime constructor throws on an impossible value
										// such as month 13. The exception lands in the catch and
										// makes the whole parse return null.
										oMsgInfo.ReceiveTime = new DateTime(nYear, nMonth, nDay, nHour, nMinute, nSeconds);
									}
									else if(oMessageDetailNode.Name.CompareTo("Message")  == 0)
									{
										// subject and content are required for short items; a
										// missing one throws and fails the parse.
										oMsgInfo.Subject = oMessageDetailNode.Attributes["subject"].Value;
										oMsgInfo.MessageContent = oMessageDetailNode.Attributes["content"].Value;
									}
								}

								cShortMessageItemCount++;
							}
							else if(oMessageBoxNode.Name.CompareTo("VoiceMailItem") == 0)
							{
								oMsgInfo = new MsgInfo(MsgTypes.Voice);
								oMsgInfo.MessageId = oMessageBoxNode.Attributes["id"].Value;

								if(oMessageBoxNode.Attributes["read"] != null)
								{
									if(oMessageBoxNode.Attributes["read"].Value.CompareTo("true") == 0)
									{
										oMsgInfo.IsOpen = true;
									}
									else
									{
										oMsgInfo.IsOpen = false;
									}
								}

								for(int z = 0 ; z < oMessageBoxNode.ChildNodes.Count ; ++z)
								{
									oMessageDetailNode = oMessageBoxNode.ChildNodes[z];

									if(oMessageDetailNode.Name.CompareTo("From") == 0)
									{
										if(oMessageDetailNode.Attributes["id"] != null)
										{
											oMsgInfo.FromUserId = oMessageDetailNode.Attributes["id"].Value;
										}
										if(oMessageDetailNode.Attributes["name"] != null)
										{
											oMsgInfo.FromUserName = oMessageDetailNode.Attributes["name"].Value;
										}
										if(oMessageDetailNode.Attributes["address"] != null)
										{
											oMsgInfo.FromAddress = oMessageDetailNode.Attributes["address"].Value;
										}
									}
									else if(oMessageDetailNode.Name.CompareTo("Time")  == 0)
									{
										int nYear = int.Parse(oMessageDetailNode.Attributes["year"].Value);
										int nMonth = int.Parse(oMessageDetailNode.Attributes["month"].Value);
										int nDay = int.Parse(oMessageDetailNode.Attributes["day"].Value);
										int nHour = int.Parse(oMessageDetailNode.Attributes["hour"].Value);
										int nMinute = int.Parse(oMessageDetailNode.Attributes["minute"].Value);
										int nSeconds = int.Parse(oMessageDetailNode.Attributes["seconds"].Value);
										
										oMsgInfo.ReceiveTime = new DateTime(nYear, nMonth, nDay, nHour, nMinute, nSeconds);
									}
									else if(oMessageDetailNode.Name.CompareTo("Message")  == 0)
									{
										// Voice items read only the subject here.
										// SaveMessageListToLocal writes no Message element for
										// them, so this branch is not reached for voice items
										// loaded from that file.
										oMsgInfo.Subject = oMessageDetailNode.Attributes["subject"].Value;
									}
								}

								cVoiceMailItemCount++;
							}
							objSELDALIOMessageList.MessageList.Add(oMsgInfo);

						}
					}

				}

				// total/Short/Voice Mail 메신저 갯수 갱신.
				this.VoiceMailCount = cVoiceMailItemCount;
				// The counters are overwritten only after the whole node has parsed, so a failed
				// parse leaves the previous counts in place.
				this.ShortMessageCount = cShortMessageItemCount;

				return objSELDALIOMessageList;
			}
			catch(Exception e)
			{
				// Any exception is logged together with the offending node's XML and turned into a
				// null result instead of propagating.
				Logger.Debug("UI", e.StackTrace.ToString());
				Logger.Debug("UI", "====Xml Source====\r\n" + oXmlNode.OuterXml);
				return null;
			}
		}
		/// <summary>
		/// Total Message Box에 List를 채운다.
		/// </summary>
		/// <param name="oTotalMsgList"></param>
		/// <param name="nCurrPage"></param>
		/// <param name="nTotalPage"></param>
		public void AddTotalMsgList(ArrayList oTotalMsgList, int nCurrPage, int nTotalPage)
		{
			// Rows are appended after those already held. The list is not cleared first, and the
			// type counters are not changed.
			for(int i = 0 ; i < oTotalMsgList.Count ; i++)
			{
				this.AddItem((MsgInfo)oTotalMsgList[i]);
			}
			m_nTotalMsgCurrPage = nCurrPage;
			m_nTotalMsgTotalPage = nTotalPage;
			m_bTotalMsgFilled = true;
		}

		private void AddItem(MsgInfo oMsgInfo)
		{
			ListViewItem oListViewItem = null;
			// The columns are date, sender and subject. The subject has CRLF pairs removed so that
			// it shows on one row.
			string[] aSubItems = new string[3];
			
			// Date
			aSubItems[0] = oMsgInfo.ReceiveTime.ToString();
			// Subject
			aSubItems[2] = oMsgInfo.Subject.Replace("\r\n", "");
			
			int nImageIndex;
			if(oMsgInfo.MessageType == MsgTypes.Short)
			{
				nImageIndex = 0;
				
				// The sender column falls back from display name to user id to address: with name
				// "" and id "", the address is shown.
				if(oMsgInfo.FromUserName.Length > 0)
				{
					// From Display Name
					aSubItems[1] = oMsgInfo.FromUserName;
				}
				else if(oMsgInfo.FromUserId.Length > 0)
				{
					// From
					aSubItems[1] = oMsgInfo.FromUserId;
				}
				else 
				{
					// 전화번호 등.
					aSubItems[1] = oMsgInfo.FromAddress;
				}
				

				// A read message takes its type's next icon index, 1 for short and 3 for voice.
				if(oMsgInfo.IsOpen)
				{
					nImageIndex = 1;
				}
					
				oListViewItem = new ListViewItem(aSubItems, nImageIndex);
			}
			else if(oMsgInfo.MessageType == MsgTypes.Voice)
			{
				// Voice Mail의 경우 FromId값은 ""로 내려온다.
				nImageIndex = 2;
				if(oMsgInfo.FromUserName.Length > 0)
				{
					aSubItems[1] = oMsgInfo.FromUserName;
				}
				else if(oMsgInfo.FromUserId.Length > 0)
				{
					aSubItems[1] = oMsgInfo.FromUserId;
				}
				else 
				{
					// 전화번호 등.
					aSubItems[1] = oMsgInfo.FromAddress;
				}
				

				if(oMsgInfo.IsOpen)
				{
					nImageIndex = 3;
				}
					
				oListViewItem = new ListViewItem(aSubItems, nImageIndex);
			}

			// Message List에 Tag로 메시지 내용을 가지고 있도록 함.
			oListViewItem.Tag = oMsgInfo;
			m_oMsgList.Add(oListViewItem);
		}

		/// <summary>
		/// New Message Waiting Size만큼 Message Notify 한다.
		/// </summary>
		/// <param name="oMsgInfo"></param>
		public void AddNewItem(MsgInfo oMsgInfo)
		{
			// Builds the row the same way AddItem does, but also increments the matching counter
			// and inserts the row at the top.
			ListViewItem oListViewItem = null;
			string[] aSubItems = new string[3];
			
			// Date
			aSubItems[0] = oMsgInfo.ReceiveTime.ToString();
			// Subject
			aSubItems[2] = oMsgInfo.Subject.Replace("\r\n", "");
			
			int nImageIndex;
			if(oMsgInfo.MessageType == MsgTypes.Short)
			{
				nImageIndex = 0;
				
				if(oMsgInfo.FromUserName.Length > 0)
				{
					// From Display Name
					aSubItems[1] = oMsgInfo.FromUserName;
				}
				else if(oMsgInfo.FromUserId.Length > 0)
				{
					// From
					aSubItems[1] = oMsgInfo.FromUserId;
				}
				else 
				{
					// 전화번호 등.
					aSubItems[1] = oMsgInfo.FromAddress;
				}
				

				if(oMsgInfo.IsOpen)
				{
					nImageIndex = 1;
				}
					
				oListViewItem = new ListViewItem(aSubItems, nImageIndex);
				m_nShortMsgCount++;
			}
			else if(oMsgInfo.MessageType == MsgTypes.Voice)
			{
				
				// Voice Mail의 경우 FromId값은 ""로 내려온다.
				nImageIndex = 2;
				if(oMsgInfo.FromUserName.Length > 0)
				{
					aSubItems[1] = oMsgInfo.FromUserName;
				}
				else if(oMsgInfo.FromUserId.Length > 0)
				{
					aSubItems[1] = oMsgInfo.FromUserId;
				}
				else 
				{
					// 전화번호 등.
					aSubItems[1] = oMsgInfo.FromAddress;
				}
				

				if(oMsgInfo.IsOpen)
				{
					nImageIndex = 3;
				}
					
				oListViewItem = new ListViewItem(aSubItems, nImageIndex);
				m_nVoiceMailCount++;
			}

			// Message List에 Tag로 메시지 내용을 가지고 있도록 함.
			oListViewItem.Tag = oMsgInfo;
			
			// Both branches leave the new row at index 0, so the list stays newest first.
			if(m_oMsgList.Count>0)
			{
				m_oMsgList.Insert(0, oListViewItem);
			}
			else
			{
				m_oMsgList.Add(oListViewItem);
			}

			// 100개 이상의 건수는 Trim.
			if(m_oMsgList.Count > 100)
			{
				int size = m_oMsgList.Count - 100;

				Logger.Info("UI", "Message Box List 최대[" + 100 + "] 개수 초과!!" );
				Logger.Info("UI", "Message Box LIst 초과 [" + size +"]개수 삭제 수행!" );
				
				m_oMsgList.RemoveRange(100 , size);
			}
		}
		/// <summary>
		/// Total Message Item List Ref.
		/// </summary>
		/// <returns></returns>
		public ArrayList GetComposedMsgList()
		{
			// Returns the internal ArrayList itself, not a copy, so any edits the caller makes
			// change this composer's list.
			return m_oMsgList;
		}
	}
}
