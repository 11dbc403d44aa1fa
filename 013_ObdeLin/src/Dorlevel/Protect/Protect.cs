/*
 * Checks a hardware protection key through native calls in G_ProchB.dll and reports whether the
 * application may run. The public ProtectCheck moves the working directory to the executable's
 * folder and then calls ProtectKeywordSet. ProtectKeywordSet fills the key parameters and runs the
 * private ProtectCheck, which calls up to three native checks and reads each result from a temp
 * file left in the working directory. The resulting status sits in the static _errNumber; it is
 * written into a dated temp file that the public ProtectCheck reads back to decide success.
 * ProtectLogout reuses the parameters ProtectKeywordSet stored in _netcode.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.Win32;
using System.IO;

using ObdeLin;

namespace Dorlevel.Protect
{
	public class Protect
	{
		//プロテクトタイプ
		const Int32 PTYPE_NONE	= -1;
		const Int32 PTYPE_HARD	= 0;
		const Int32 PTYPE_TIME	= 1;
		const Int32 PTYPE_INET	= 2;

		//プロテクトエラーコード
		const Int32 PCK_SuccessLogin         = 100;   //プロテクトチェック正常終了
		const Int32 PCK_ConnectionFault      = 1;     //プロテクト接続エラ
		const Int32 PCK_FullLicense          = 2;     //ログインできない
		const Int32 PCK_NotUserRegistration  = 3;     //ユーザ登録のない
		const Int32 PCK_UnCorrectPassword    = 4;		//パスワードのチェックエラー
		const Int32 PCK_NotContract          = 5;		//契約ファイル未作成エラー
		const Int32 PCK_Expiration           = 6;		//期限切れエラー
		const Int32 PCK_IllegalDLLVersion    = 7;		//G_PROTECT.DLLが8.1.0以前
		const Int32 PCK_IllegalContractCode  = 8;		//契約種類が不正
		const Int32 PCK_IllegalGoodsNo       = 9;		//物品番号が不正
		const Int32 PCK_MistakeString        = 50;		//ネットHASPとタイマーHASPのパスワードにVersionInfoSetting関数で不正な値を設定しているとき
		const Int32 PCK_UnknownError         = 51;     //その他のエラー

		const string DAY_NULL = "62409588";

		[StructLayout(LayoutKind.Sequential)]
		struct BTWORD
		{
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
			public byte[] SerialCode;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
			public byte[] ComCode;
		};

		[StructLayout(LayoutKind.Sequential)]
			struct SENTIWORD
		{
			public UInt16 DevCode;
			public int Address;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
			public byte[] SndData;
			public UInt32 MemData;
			public UInt32 StrAddress;
			public UInt16 StrMemData;
			public Int32 SentiMode;
		};

		[StructLayout(LayoutKind.Sequential)]
		struct TimeHASPWORD
		{
			public Int32 Pass1;
			public Int32 Pass2;
			public Int32 SeedCode;
			public Int32 ProgNumber;
			public Int32 p1;
			public Int32 p2;
			public Int32 p3;
			public Int32 p4;
			public Int32 Address;
			public Int32 ReturnData;
			public Int32 EdditionAddres;
		};

		[StructLayout(LayoutKind.Sequential)]
		struct NetHASPWORD
		{
			public Int32 Pass1;
			public Int32 Pass2;
			public Int32 SeedCode;
			public Int32 ProgNumber;
			public Int32 p1;
			public Int32 p2;
			public Int32 p3;
			public Int32 p4;
			public Int32 EdditionAddres;
		};

		/// <summary>
		/// Filled by ProtectKeywordSet and kept so ProtectLogout can send the same passwords and
		/// program number; until a check has run, every field is zero.
		/// </summary>
		NetHASPWORD _netcode;

		[DllImport("G_ProchB.dll", CharSet=CharSet.Unicode, SetLastError=true)]
		private static extern  void GetKeySerialCodeW([MarshalAs(UnmanagedType.LPWStr)]StringBuilder code);

		[DllImport("G_ProchB.dll", CharSet=CharSet.Auto, SetLastError=true)]
		private static extern  void SetAppVersionCode(UInt16 ver);

		[DllImport("G_ProchB.dll", CharSet=CharSet.Auto, SetLastError=true)]
		private static extern  void ProtectConfig(out Int32 Dat1,out Int32 Dat2,out Int32 Dat3,out Int32 Dat4,out Int32 Dat5,out Int32 Dat6);

		[DllImport("G_ProchB.dll", CharSet=CharSet.Auto, SetLastError=true)]
		private static extern  void SentinelCheck(UInt16 DevCode,Int32 Address, [MarshalAs(UnmanagedType.LPArray)]byte[] SndData, UInt32 MemData,UInt32 StrAddress, UInt16 StrMemData, Int32 SentiMode);

		[DllImport("G_ProchB.dll", CharSet=CharSet.Auto, SetLastError=true)]
		private static extern  void TimeHASPCheck(Int32 Pass1,Int32 Pass2,Int32 SeedCode, Int32 Pa1, Int32 Pa2, Int32 Pa3, Int32 Pa4, Int32 Address, Int32 ReturnData, Int32 EditionAddres);

		[DllImport("G_ProchB.dll", CharSet=CharSet.Auto, SetLastError=true)]
		private static extern  void NetHASPCheck(Int32 Pass1, Int32 Pass2, Int32 SeedCode, Int32 ProgNum, Int32 Pa1, Int32 Pa2, Int32 Pa3, Int32 Pa4, Int32 EditionAddres);

		[DllImport("G_ProchB.dll", CharSet=CharSet.Auto, SetLastError=true)]
		private static extern  void NetHASPLogout(Int32 Pass1, Int32 Pass2, Int32 SeedCode, Int32 ProgNum);

		[DllImport("G_ProchB.dll", CharSet=CharSet.Auto, SetLastError=true)]
		public static extern UInt16 GetEditionalKey();

		[DllImport ("user32.dll",CharSet=CharSet.Auto,SetLastError=true)]
		public static extern int MessageBox(IntPtr hWnd,String text,String caption,uint type);

		[DllImport("kernel32", SetLastError = true)]
		public static extern bool SetCurrentDirectory(
			string name
			);

		/// <summary>
		/// Static, so every Protect instance shares it. It holds the latest status from the native
		/// checks and is the real outcome of a check, because the private ProtectCheck returns
		/// PCK_ConnectionFault on every return path.
		/// </summary>
		static long _errNumber;

		/// <summary>
		/// Returns the code from ProtectCheck; the public caller only tests it for nonzero before
		/// reading the temp file this method writes.
		/// </summary>
		private Int32 ProtectKeywordSet(IntPtr hWnd)
		{
			SENTIWORD senticode = new SENTIWORD();
			senticode.DevCode = 14573;
			senticode.SentiMode = 1;
			senticode.StrAddress = 61;
			senticode.StrMemData = 14430;
			senticode.SndData = new byte[10];

			TimeHASPWORD timecode = new TimeHASPWORD();
			
			_netcode.Pass1 =11735;
			_netcode.Pass2 =6276;
			_netcode.SeedCode =10480;
			_netcode.ProgNumber =29;
			_netcode.p1 = 24612;
			_netcode.p2 = 19067;
			_netcode.p3 = 50049;
			_netcode.p4 = 42435;
	
			_netcode.EdditionAddres =12;

			// アプリケーションで使用するプロテクトファイルのAPIバージョンコードをセットします
			// さらにプロチェックで使用する一時ファイルを日別に管理するため、プロテクトファイルごとに一時ファイル名がことなります
			// APIコードは、アプリケーションのプロテクトキーのプログラム番号と共有コード番号
			SetAppVersionCode(0x003);

			DateTime cd = DateTime.Now;
			// Builds the per-day name from width-padded fields, so a month of 3 becomes " 3",
			// padded with a space rather than a zero; the public ProtectCheck rebuilds the same
			// name to read the file back.
			string tmpFn = String.Format("tmp{0,4:d}{1,2:d}{2,2:d}.rec",cd.Year,cd.Month,cd.Day);
			
			// Removes any earlier file for today so the file read later holds only this run's
			// result.
			if (File.Exists(tmpFn))
				File.Delete(tmpFn);


            Int32 pCheck;
            bool loggedIn = false;
			// Repeats only while the check reports PCK_FullLicense and _errNumber is not the login
			// code; any other code leaves the loop with loggedIn still false.
			while(true)
			{
                pCheck = ProtectCheck(_netcode, timecode, senticode, hWnd);
                if (pCheck == 0)
                {
                    return pCheck;
                }
                else if (pCheck == PCK_FullLicense)
                {
                    if (_errNumber == PCK_SuccessLogin)
                    {
                        loggedIn = true;
                        break;
                    }
                }
                else
                    break;
			}
			
			if (!loggedIn)
			{
				if (_errNumber == 60950)
				{
					string msg1 = "プログラムの使用期限を過ぎました。継続して使用することができません。\n詳細についてはABCソフト（株）にお問い合わせください。";
					MessageBox(hWnd,msg1,"DRAMEFEN",48);
				}
				// A nonzero status is shown with its code in hexadecimal, so 61166 appears as
				// eeee. A status of 0 is replaced by PCK_SuccessLogin so that the file records
				// success.
				if (_errNumber != 0)
				{
					string msg1 = String.Format("プロテクトキーがありません。プロテクトキーをセットしてもう一度やり直してください。\n" +
						"（ コード {0,4:x} )",_errNumber);
					MessageBox(hWnd,msg1,"DRAMEFEN",48);
					if (_errNumber == 100)
						_errNumber = 61166;
				}
				else
				{
					//プロテクトキーのチェックが正常終了したのでログイン成功コードを設定
					_errNumber = PCK_SuccessLogin;
				}
			}
			
			//一時ファイルの作成
			long[] data = new long[10];
			
			// The nine other slots get random filler; only slot 6 carries the status.
			Random rd = new Random();
			for (int i = 0; i < 10; i++)
			{
				data[i] = rd.Next(Int32.MaxValue);
			}
			// Slot 6 lands at byte offset 24, after six 4-byte integers, which is the offset the
			// public ProtectCheck reads back.
			data[6] = _errNumber;
			
			BinaryWriter bw = new BinaryWriter(
				new FileStream(tmpFn, FileMode.Create));
			foreach (long wd in data)
			{
				// Each value is cut to Int32, so the file is 40 bytes: ten 4-byte little-endian
				// integers.
				Int32 tmp = (Int32)wd;
				bw.Write(tmp);
			}
			bw.Close();
			
			return pCheck;
		}

		/// <summary>
		/// pd5, pd3 and pd4 from ProtectConfig switch the SentinelCheck, TimeHASPCheck and
		/// NetHASPCheck steps on, and pd6 sets how many passes the loop makes.
		/// </summary>
		private int ProtectCheck(
			NetHASPWORD netcode, 
			TimeHASPWORD timecode, 
			SENTIWORD senticode, 
			IntPtr hWnd)
		{
			Int32 pd1,pd2,pd3,pd4,pd5,pd6;

			ProtectConfig(out pd1,out pd2,out pd3,out pd4,out pd5,out pd6);

			Int64 rst = 0;
			// Starts at the failing value. With every native step disabled and kisuu.cfg passing,
			// a pass still ends at the 61166 test below.
			_errNumber = 61166;

			// The finally block puts the default cursor back on every return path.
			Cursor.Current = Cursors.WaitCursor;

			try
			{
				do{
					//接続チェック
					senticode.SentiMode = senticode.SentiMode & 0x3;
					if(pd5 != 0 && senticode.SentiMode != 0 && rst == 0)
					{
						SentinelCheck(senticode.DevCode, senticode.Address, senticode.SndData, senticode.MemData, senticode.StrAddress, senticode.StrMemData, senticode.SentiMode);
						if(File.Exists("temp8.rec"))
						{
							StreamReader sr = new StreamReader("temp8.rec",Encoding.ASCII);
							char[] ann = new char[40];
							sr.Read(ann,0,40);
							sr.Close();
							sr.Dispose();

							File.Delete("temp8.rec");

							// Bytes 28 to 31 of temp8.rec form a little-endian status, so
							// characters 100,0,0,0 give 100. If the file is absent, _errNumber
							// keeps its earlier value.
							_errNumber = (UInt32)(ann[28]+ann[29]*256+ann[30]*65536+ann[31]*16777216);

							if (_errNumber == 0)
								return PCK_ConnectionFault;
						}
					}

					if(pd3 != 0)
					{
						if(rst == 0 || rst == 1)
						{
							TimeHASPCheck(timecode.Pass1, timecode.Pass2, timecode.SeedCode, timecode.p1,timecode.p2, timecode.p3, timecode.p4, timecode.Address, timecode.ReturnData, timecode.EdditionAddres);
							if(File.Exists("temp6.rec"))
							{
								StreamReader sr = new StreamReader("temp6.rec",Encoding.ASCII);
								char[] ann = new char[40];
								sr.Read(ann,0,40);
								sr.Close();
								sr.Dispose();

								File.Delete("temp6.rec");
								
								// The time step's status sits at bytes 15 to 18 of temp6.rec. A
								// zero there ends the check at once.
								_errNumber = (UInt32)(ann[15] + ann[16]*256 + ann[17]*65536 + ann[18]*16777216);

								if (_errNumber == 0)
									return PCK_ConnectionFault;
							}
						}
					}

					// A status of 60950 from either earlier step ends the check; ProtectKeywordSet
					// shows the use-period message for that value.
					if( _errNumber == 60950 )
							return PCK_ConnectionFault;
	
					if(pd4 != 0 && rst == 0)
					{
                        NetHASPCheck(netcode.Pass1, netcode.Pass2, netcode.SeedCode, netcode.ProgNumber, netcode.p1, netcode.p2, netcode.p3, netcode.p4, netcode.EdditionAddres);
						if(File.Exists("temp4.rec"))
						{
							StreamReader sr = new StreamReader("temp4.rec",Encoding.ASCII);
							char[] ann = new char[40];
							sr.Read(ann,0,40);
							sr.Close();
							sr.Dispose();

							File.Delete("temp4.rec");

							// The network step's status is at bytes 12 to 15. The zero test after
							// this block also runs when temp4.rec is absent, using whatever status
							// the earlier steps left.
							_errNumber = (UInt32)(ann[12] + ann[13]*256 + ann[14]*65536 + ann[15]*16777216);
						}

						if (_errNumber == 0)
							return PCK_ConnectionFault;
					}

					UInt32 tpe = 0;
					// Reads a 4-byte little-endian value into tpe and deletes the file, so a later
					// pass needs a fresh one; without the file the pass fails.
					if (File.Exists("kisuu.cfg"))
					{
						StreamReader sr = new StreamReader("kisuu.cfg",Encoding.ASCII);
						char[] ann = new char[4];
						sr.Read(ann, 0, 4);
						sr.Close();
						sr.Dispose();
						File.Delete("kisuu.cfg");
						tpe = (UInt32)(ann[0] + ann[1] * 256 + ann[2] * 65536 + ann[3] * 16777216);
					}

					else
						_errNumber = 61166;

					//さらに対象でないプロテクトキーでエラーにする
					if ((tpe & (UInt32)(0x8000 + 0x4 + 0x10)) != 0)
						_errNumber = 61166;

					// tpe must have no bit of 0x8014 set, every bit of 0x6DAA set, and at least
					// one bit of 0x1241 set. For example, 0x6DAB passes all three: &0x8014 gives
					// 0, &0x6DAA gives 0x6DAA, and &0x1241 gives 0x1.
					if ((tpe & (UInt32)0x6DAA) != (UInt32)0x6DAA)
						_errNumber = 61166;

					if ((tpe & (UInt32)(0x1 + 0x1000 + 0x200 + 0x40)) == 0)
						_errNumber = 61166;
					
					if (_errNumber == 61166)
					{
						return PCK_ConnectionFault;
					}

					// A pass that clears every test repeats while pd6 stays above 0. A starting
					// value of 0 or less still gives exactly one pass.
					pd6--;
				}while(pd6>0);

					return PCK_ConnectionFault;
		}
		finally 
		{
			Cursor.Current = Cursors.Default;
		}
		}

		//=================================
		//アプリケーションパスを書き込む
		//=================================
		private static string SetCurrentToModulePath()
		{
			//デフォルトのパスを持っておく
			string path = Environment.CurrentDirectory;

			//新しいパスに書き換え
            string newpath = Path.GetDirectoryName(Application.ExecutablePath);
			// Both the .NET and Win32 current directories are set, so the relative names read here
			// (temp*.rec, kisuu.cfg, tmp*.rec) point at the executable's folder.
			Environment.CurrentDirectory = newpath;

			SetCurrentDirectory(newpath);

			// Returns the previous directory so ExittingProc can restore it.
			return path;
		}

		private static void ExittingProc(string pathBuf)
		{
			// Must run before the directory is restored, because kisuu.cfg is a relative path in
			// the executable's folder.
			if (File.Exists("kisuu.cfg")) 
				File.Delete("kisuu.cfg");

			Environment.CurrentDirectory = pathBuf;

			
		}

		public bool ProtectCheck(IntPtr hWnd)
		{
            frmSplash sfrm;

            try
            {
                // The cast throws when the handle belongs to another control type; that case
                // leaves sfrm null.
                sfrm = (frmSplash)Control.FromHandle(hWnd);
            }
            catch (Exception)
            {
                sfrm = null;
            }
            
			DateTime cd = DateTime.Now;
			
			bool bRet = false;
			string pathBuf;

			//デフォルトのパスを変更しておく

			//
			//初期化
			//
			pathBuf = SetCurrentToModulePath();

			//キーワードを入力
			if(ProtectKeywordSet(hWnd) != 0)
			{
				//プロテクト実行後 一時ファイルを開いて内容を調べる
				string tmpFn = String.Format("tmp{0,4:d}{1,2:d}{2,2:d}.rec",cd.Year,cd.Month,cd.Day);
				
				if(File.Exists(tmpFn))
				{
					StreamReader sr = new StreamReader(tmpFn,Encoding.ASCII);
					char[] tc = new char[40];
					sr.Read(tc,0,40);
					sr.Close();
					sr.Dispose();

					File.Delete(tmpFn);

					// Bytes 24 to 27 hold slot 6 as ProtectKeywordSet wrote it, so success needs
					// status 100 stored there.
					UInt32 num = (UInt32)(tc[24] + tc[25] * 256 + tc[26] * 65536 + tc[27] * 16777216);
					if (num == PCK_SuccessLogin )
					{
						bRet = true;
					}
				}
			}

			//後処理
			ExittingProc(pathBuf);

			return bRet;
		}

		/// <summary>
		/// ネットHASPからログアウトする
		/// </summary>
		/// <returns>常に0</returns>
		public int ProtectLogout()
		{
			// Uses the values ProtectKeywordSet stored, so this is meant to follow a ProtectCheck
			// call; before one, all the values sent are zero.
			NetHASPLogout(_netcode.Pass1,_netcode.Pass2,_netcode.SeedCode,_netcode.ProgNumber);

			//netHASPLogoutの戻り値は設定されない
			return 0;
		}

		/// <summary>
		/// 通信キー付きHASPキーのシリアルコードを取得する
		/// HASPキークラス(Protect)をnewしたあと一回実行すれば取得できる（ライブラリ経由）
		/// </summary>
		/// <returns></returns>
		public StringBuilder GetKeySerialCode()
		{
			StringBuilder scode = new StringBuilder();

			GetKeySerialCodeW(scode);

			return scode;
		}
	}
}
