/*
 * Keeps an ordered, in-memory list of tab records, each holding a kind, name, opening balance,
 * memo and three day or month settings, and saves and loads that list through a binary stream.
 * Callers edit the list by id through add, change and delete, look records up by id or by list
 * position, and swap two records to reorder them. Every edit sets a changed flag that only write
 * clears. Ids come from a counter that is saved with the list, so a loaded manager goes on
 * numbering where the saved one stopped. Each method returns 0 on success or
 * CommonDefine.ErrCode.notFound.
 */
using System;
using System.IO;
using System.Collections.Generic;
using CompLib;
namespace ElnoZo
{
	/// <summary>
	/// One saved record. write and read handle the fields in the same fixed order, so adding or
	/// moving a field means changing both methods together.
	/// </summary>
	public struct TabData
	{
		public uint id;
		public int kind;
		public string name;
		public decimal initialBalance;
		public string memo;
		public int cutoffDate;
		public int payMonth;
		public int payDate;
		/// <summary>
		/// Name and memo go through CompLib.StrConv.encryptionXor before they are stored, and read
		/// applies the same call to the strings it reads back.
		/// </summary>
		public int write(out string errMsg, out string logMsg, BinaryWriter writeFile)
		{
			errMsg = "";
			logMsg = "";
			writeFile.Write(this.id);
			writeFile.Write(this.kind);
			writeFile.Write(CompLib.StrConv.encryptionXor(this.name));
			writeFile.Write(this.initialBalance);
			writeFile.Write(CompLib.StrConv.encryptionXor(this.memo));
			writeFile.Write(this.cutoffDate);
			writeFile.Write(this.payMonth);
			writeFile.Write(this.payDate);
			return 0;
		}
		public int read(out string errMsg, out string logMsg, BinaryReader readFile, uint version)
		{
			errMsg = "";
			logMsg = "";
			this.id = readFile.ReadUInt32();
			this.kind = readFile.ReadInt32();
			this.name = CompLib.StrConv.encryptionXor(readFile.ReadString());
			this.initialBalance = readFile.ReadDecimal();
			this.memo = CompLib.StrConv.encryptionXor(readFile.ReadString());
			this.cutoffDate = readFile.ReadInt32();
			this.payMonth = readFile.ReadInt32();
			this.payDate = readFile.ReadInt32();
			return 0;
		}
	}
	public class TabMgr
	{
		/// <summary>
		/// Next id to hand out. It only grows, so the id of a deleted record is not handed out
		/// again, and because it is saved with the list this also holds across save and load.
		/// </summary>
		private uint idCount;
		private bool Change;
		public bool isChanged
		{
			get
			{
				return this.Change;
			}
		}
		public uint count
		{
			get
			{
				return (uint)this.listData.Count;
			}
		}
		private List<TabData> listData = new List<TabData>();
		public TabMgr()
		{
			this.idCount = 0u;
		}
		public int add(out string errMsg, out string logMsg, int kind, string name, decimal initialBalance, string memo, int cutoffDate, int payMonth, int payDate)
		{
			errMsg = "";
			logMsg = "";
			TabData item = default(TabData);
			item.kind = kind;
			item.name = name;
			item.initialBalance = initialBalance;
			item.memo = memo;
			item.cutoffDate = cutoffDate;
			item.payMonth = payMonth;
			item.payDate = payDate;
			// For example, after three adds the ids are 0, 1 and 2; deleting id 1 and then adding
			// again gives id 3.
			item.id = this.idCount;
			this.idCount += 1u;
			this.listData.Add(item);
			this.Change = true;
			return 0;
		}
		public int delete(out string errMsg, out string logMsg, uint id)
		{
			errMsg = "";
			logMsg = "";
			int index;
			int ret = this.listCheck(id, out index);
			int result;
			if (ret == (int)CommonDefine.ErrCode.notFound)
			{
				result = (int)CommonDefine.ErrCode.notFound;
			}
			else
			{
				this.listData.RemoveAt(index);
				this.Change = true;
				result = 0;
			}
			return result;
		}
		public int change(out string errMsg, out string logMsg, uint id, string name, decimal initialBalance, string memo, int cutoffDate, int payMonth, int payDate)
		{
			errMsg = "";
			logMsg = "";
			TabData tabData = default(TabData);
			int index;
			int result;
			if (this.listCheck(id, out index) == (int)CommonDefine.ErrCode.notFound)
			{
				result = (int)CommonDefine.ErrCode.notFound;
			}
			else
			{
				// TabData is a struct, so the indexer returns a copy, and the edited copy must be
				// stored back into the list below or the edit is lost. kind is not among the
				// fields this method changes.
				tabData = this.listData[index];
				tabData.name = name;
				tabData.initialBalance = initialBalance;
				tabData.memo = memo;
				tabData.cutoffDate = cutoffDate;
				tabData.payMonth = payMonth;
				tabData.payDate = payDate;
				this.listData[index] = tabData;
				this.Change = true;
				result = 0;
			}
			return result;
		}
		public int getById(out string errMsg, out string logMsg, out TabData data, uint id)
		{
			errMsg = "";
			logMsg = "";
			data = default(TabData);
			int pos;
			int result;
			if (this.listCheck(id, out pos) == (int)CommonDefine.ErrCode.notFound)
			{
				result = (int)CommonDefine.ErrCode.notFound;
			}
			else
			{
				data = this.listData[pos];
				result = 0;
			}
			return result;
		}
		public int getByOrder(out string errMsg, out string logMsg, out TabData data, uint pos)
		{
			errMsg = "";
			logMsg = "";
			data = default(TabData);
			int result;
			// pos is a zero-based list position, not an id.
			if (pos >= this.listData.Count)
			{
				result = (int)CommonDefine.ErrCode.notFound;
			}
			else
			{
				data = this.listData[(int)pos];
				result = 0;
			}
			return result;
		}
		/// <summary>
		/// Swaps the list positions of two records and leaves their ids unchanged. If both ids are
		/// the same, the list stays as it is but the changed flag is still set.
		/// </summary>
		public int changeOrder(out string errMsg, out string logMsg, uint id_1, uint id_2)
		{
			errMsg = "";
			logMsg = "";
			int pos_1;
			int pos_2;
			int result;
			if (this.listCheck(id_1, out pos_1) == (int)CommonDefine.ErrCode.notFound)
			{
				result = (int)CommonDefine.ErrCode.notFound;
			}
			else if (this.listCheck(id_2, out pos_2) == (int)CommonDefine.ErrCode.notFound)
			{
				result = (int)CommonDefine.ErrCode.notFound;
			}
			else
			{
				TabData tabData = this.listData[pos_2];
				this.listData[pos_2] = this.listData[pos_1];
				this.listData[pos_1] = tabData;
				this.Change = true;
				result = 0;
			}
			return result;
		}
		/// <summary>
		/// Returns the first record, in list order, whose kind is the cash kind. If there is none,
		/// data stays default and notFound is returned.
		/// </summary>
		public int getCashData(out string errMsg, out string logMsg, out TabData data)
		{
			errMsg = "";
			logMsg = "";
			data = default(TabData);
			for (int i = 0; i < (int)this.count; i++)
			{
				if (this.listData[i].kind == (int)ElnoZoDatasetMgr.Tab.TabKind.TAB_KIND_CASH)
				{
					data = this.listData[i];
					return 0;
				}
			}
			return (int)CommonDefine.ErrCode.notFound;
		}
		public int write(out string errMsg, out string logMsg, BinaryWriter writeFile)
		{
			errMsg = "";
			logMsg = "";
			// Layout is the id counter, then the record count, then each record. read expects
			// exactly this order, and only a finished write clears the changed flag.
			writeFile.Write(this.idCount);
			writeFile.Write(this.count);
			foreach (TabData current in this.listData)
			{
				current.write(out errMsg, out logMsg, writeFile);
			}
			this.Change = false;
			return 0;
		}
		public int read(out string errMsg, out string logMsg, BinaryReader readFile, uint version)
		{
			errMsg = "";
			logMsg = "";
			// Records are appended to listData without clearing it first, so this is meant for a
			// newly built manager. The changed flag is left as it was.
			this.idCount = readFile.ReadUInt32();
			uint count = readFile.ReadUInt32();
			uint i = 0u;
			while (i < count)
			{
				TabData item = default(TabData);
				item.read(out errMsg, out logMsg, readFile, version);
				this.listData.Add(item);
				i += 1u;
			}
			return 0;
		}
		/// <summary>
		/// Linear search by id. It gives the list index and 0, or -1 and notFound.
		/// </summary>
		private int listCheck(uint id, out int ret_id)
		{
			for (int i = 0; i < (int)this.count; i++)
			{
				if (this.listData[i].id == id)
				{
					ret_id = i;
					return 0;
				}
			}
			ret_id = -1;
			return (int)CommonDefine.ErrCode.notFound;
		}
	}
}
