/*
 * Holds one company record and saves or loads it through a binary stream. CompanyData.write emits
 * the name, year, month, password, the free-item flag and its name in that order, passing each
 * string through CompLib.StrConv.encryptionXor. read consumes the same order with the same call,
 * so the two must change together. CompanyDataMgr keeps one record, sets its changed flag in
 * change and clears it after write.
 */
using System.IO;

namespace ElnoZo
{
	public struct CompanyData      //会社データ
	{
		public string name;   //会社名
		public int year;     //会計年
		public int month;    //会計月
		public string password;  //パスワード
		public bool useFreeItem;
		public string nameFreeItem;
		public int write(out string errMsg, out string logMsg, BinaryWriter writeFile)
		{
			errMsg = "";
			logMsg = "";

			writeFile.Write(CompLib.StrConv.encryptionXor(name));
			writeFile.Write(year);
			writeFile.Write(month);
			writeFile.Write(CompLib.StrConv.encryptionXor(password));
			writeFile.Write(useFreeItem);
			writeFile.Write(CompLib.StrConv.encryptionXor(nameFreeItem));

			return 0;
		}

		public int read(out string errMsg, out string logMsg, BinaryReader readFile, uint version)
		{
			errMsg = "";
			logMsg = "";

			name = CompLib.StrConv.encryptionXor(readFile.ReadString());
			year = readFile.ReadInt32();
			month = readFile.ReadInt32();
			password = CompLib.StrConv.encryptionXor(readFile.ReadString());
			useFreeItem = readFile.ReadBoolean();
			nameFreeItem = CompLib.StrConv.encryptionXor(readFile.ReadString());

			return 0;
		}
	}
	public class CompanyDataMgr    //会社情報管理
	{
		private CompanyData companyData;
		private bool Change;

		public bool isChanged
		{
			get{
				return Change;
			}
		}

		public CompanyDataMgr()
		{

		}

		public int change(out string errMsg, out string logMsg, string name, int year, int month, string password, bool useFreeItem, string nameFreeItem)
		{
			errMsg = "";
			logMsg = "";

			companyData.name = name;
			companyData.year = year;
			companyData.month = month;
			companyData.password = password;
			companyData.useFreeItem = useFreeItem;
			companyData.nameFreeItem = nameFreeItem;
			Change=true;

			return 0;
		}


		public int get(out string errMsg, out string logMsg, out CompanyData data)
		{
			errMsg = "";
			logMsg = "";

			// CompanyData is a struct, so the caller receives a copy; editing it leaves the stored
			// record unchanged.
			data = companyData;
			return 0;
		}

		public int write(out string errMsg, out string logMsg, BinaryWriter writeFile)
		{
			errMsg = "";
			logMsg = "";

			companyData.write(out errMsg, out logMsg, writeFile);
			Change=false;

			return 0;
		}

		public int read(out string errMsg, out string logMsg, BinaryReader readFile, uint version)
		{
			errMsg = "";
			logMsg = "";

			// Loading leaves the changed flag as it was.
			companyData.read(out errMsg, out logMsg, readFile, version);

			return 0;
		}
   }
}
