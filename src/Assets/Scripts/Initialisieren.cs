/*
 * Loads puzzle boards from the Master*.bin files in Unity's persistent data folder and checks them
 * with the Check helpers. It also keeps the settings and statistics file Statistic.bin.
 * ToPersistent deletes and recreates the four master files there from the packaged assets.
 * Field_init reads one 193-byte record into three 7x16 arrays indexed [Walze, Segment], filling
 * only rows 1..6, and returns the verdict of Field_init_check. StatisticLoad opens or creates the
 * statistics file and returns its open stream, which StatisticSave overwrites from the start. The
 * button methods attach sixteen handlers per group, each of which writes
 * GameController.fieldNumber and fieldPosition.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.IO;

/// <summary>
/// Has only static members; the random generator below is the one piece of state kept between
/// calls.
/// </summary>
class Initialisieren {

   	/// <summary>
   	/// A single static generator shared by the random record choice in Field_init and by Randperm,
   	/// so all calls draw from one seeded sequence.
   	/// </summary>
   	private static System.Random rnd = new System.Random();

	/// <summary>
	/// Replaces all three ref arrays with fresh 7x16 arrays and fills them from the master file
	/// chosen by difficulty: 2, 3 and 4 pick their own file, and any other value picks the first.
	/// wunsch_nummer is 1-based. A value outside 1..n, where n is the record count capped at 5,
	/// selects a random record. If the file is absent, the arrays stay all zero and still go to the
	/// check.
	/// </summary>
	public static bool Field_init(ref int[,] field, ref int[,] fieldPath, ref int[,] fieldSolution, int difficulty, int wunsch_nummer)
	{
		int[] zf;
		bool ok = true;

		field = new int[7, 16];		//[Walze,Segment]=Ziffer
		fieldPath = new int[7, 16];		//[Walze,Segment]=Richtung
		fieldSolution = new int[7, 16];		//[Walze,Segment]=Ziffer
		zf = new int[16];
		int i, j, n, n1;
		// A record is one leading byte, then 96 solution bytes and 96 rotation bytes, 16 segments
		// times 6 rows each, so 1 + 96 + 96 = 193 bytes are consumed per record.
		const int recordlength = 193;		//192 Zeichen+CR=193
		byte b;
		string ft, pp;
		System.IO.FileStream fl = null;

		pp = Application.persistentDataPath;
		switch (difficulty) {
			default:
				ft = pp + "/Master1.bin";
				break;
			case 2:
				ft = pp + "/Master2.bin";
				break;
			case 3:
				ft = pp + "/Master3.bin";
				break;
			case 4:
				ft = pp + "/Master4.bin";
				break;
		}
		Debug.Log(ft);
		if (File.Exists (ft)) {
			Debug.Log ("Das File gibt es!");
			try {
				fl = new System.IO.FileStream (ft, FileMode.Open, FileAccess.Read);
			} catch {
				Application.Quit ();
			}

			System.IO.BinaryReader r = new System.IO.BinaryReader (fl);
			// Integer division drops any trailing partial record; a 1000-byte file gives 5 records
			// and a 100-byte file gives 0.
			n = (int)(fl.Length / recordlength);		// Anzahl records im File
			// Only the first five records can ever be chosen, whatever the file size.
			n = Math.Min (5, n);
			if (wunsch_nummer > 1) {
				ok = false;
			}
			// Example: with n = 5, wunsch_nummer 3 becomes index 2 and the seek lands on byte 386;
			// wunsch_nummer 0 or 9 draws an index from 0..4 instead. With n = 0, Random.Next(0)
			// returns 0, so the seek goes to byte 0.
			if (wunsch_nummer < 1 || wunsch_nummer > n) {
				wunsch_nummer = rnd.Next (n);
			} else {
				wunsch_nummer--;
			}
			fl.Seek (wunsch_nummer * recordlength, SeekOrigin.Begin);

			// The leading byte is read only to move past it; its value is not used.
			b = r.ReadByte (); //Die irrelevante Zeilennummer

			//LÃ¶sung lesen. Mit +1 wird aus 0 eine 1 gemacht. Aus f wird 16
			for (j = 0; j < 16; j ++) {
				// Rows start at 1 and end at 6, so row 0 of every array is never filled here;
				// segments run 0..15.
				for (i = 1; i < 7; i ++) {
					b = r.ReadByte ();
					// The high nibble stores the solution digit minus one, giving 1..16; the low
					// nibble is the starting digit, with 0 meaning empty. Example: byte 0x3A gives
					// solution 4 and starting digit 10.
					fieldSolution [i, j] = (b >> 4) + 1;
					field [i, j] = b & 15;
				}
			}
			// Rotation lesen
			for (j = 0; j < 16; j ++) {
				for (i = 1; i < 7; i ++) {
					b = r.ReadByte ();
					// The low seven bits are the rotation value. Bit 7 set overrides the starting
					// digit read above with 16. Example: 0x80 gives path 0 and field 16, while
					// 0x05 gives path 5 and leaves the nibble digit in place.
					fieldPath [i, j] = b & 127;
					if ((b & 128) == 128) {
						field [i, j] = 16;
					}
				}
			}
			// Closing the BinaryReader also closes the FileStream underneath it.
			r.Close ();
			// Mischen
			ok = false;																																																					

			if (ok) {
				Randperm (ref zf, 16);
				for (i = 1; i < 7; i++) {
					for (j = 0; j < 16; j++) {
						fieldSolution [i, j] += 100;
					}
				}
				for (i = 1; i < 7; i++) {
					for (n1 = 1; n1 <= 16; n1++) {
						for (n = 0; n < 16; n++) {
							if (fieldSolution [i, n] == n1 + 100) {
								fieldSolution [i, n] = zf [n1 - 1];
								if (field [i, n] > 0) {
									field [i, n] = zf [n1 - 1];
								}
							}
						}
					}
				}
			}		//if ok

			// Every cell with a starting digit gets its solution stored as a negative number.
			// Field_init_check compares absolute values, so the sign does not affect it. NewCredit
			// compares directly, so such a cell counts only if field holds that same negative
			// value.
			for (i = 1; i < 7; i++) {
				for (j = 0; j < 16; j++) {
					if (field [i, j] > 0) {
						fieldSolution [i, j] = -Math.Abs (fieldSolution [i, j]);
					}
				}
			}
		}
		// Reached whether or not the file existed, so an empty board is also checked.
		return Field_init_check (field, fieldPath, fieldSolution);
	}


	/// <summary>
	/// Returns true only when three tests pass in order. First, the two rings through every given
	/// cell and every row must pass Check's tests. Second, every cell must have exactly one of a
	/// positive starting digit or a positive rotation. Third, the absolute solution must be a
	/// finished board according to Check.Sucube_finished. The first failure logs a message and
	/// returns false at once; none of the passed arrays is changed.
	/// </summary>
	public static bool Field_init_check(int[,] field, int[,] fieldPath, int[,] fieldSolution){
		int n1, n, i, j, n2;
		int[,] ring1, ring2, ring3;
		int[] ringDirection,ringNumber,code1,code2;
		// A working copy, so the sign marks from Field_init can be stripped without altering the
		// caller's fieldSolution.
		int[,] f = new int[7,16];
		ring1=new int[4, 16];
		ring2=new int[4, 16];
		ring3=new int[4, 16];
		ringDirection=new int[2];
		ringNumber=new int[2];
		code1=new int[16];
		code2=new int[16];
		// The rings are built once from the starting digits and then reused for every cell in the
		// loop below.
		Check.Field2ring (field, ref ring1, ref ring2, ref ring3);
		for (n1 = 1; n1 < 7; n1++) {
			for (n = 0; n < 16; n++) {
				if (field [n1, n] > 0) {
					// The cell's coordinates select the two rings passing through it; a zero
					// result from either ring test rejects the board.
					Check.GetCoord (n1, n, ref ringDirection, ref ringNumber);
					Check.GetRing (ref code1, ref code2, ring1, ring2, ring3, ringDirection, ringNumber);
					i = Check.Sucube_test (code1);
					j = Check.Sucube_test (code2);
					if (i == 0 | j == 0) {
						Debug.Log ("Test 1 versagt in erg1 und erg2");
						return false;
					}
				}
			}	
			// The row test runs after each row's cells, including rows that have no given cell.
			n2 = Check.Sucube_test_field (field, n1);
			if (n2 == 0) {
				Debug.Log ("Test 1 versagt in erg3");
				return false;
			}
		}

		for (n1 = 1; n1 < 7; n1++) {
			for (n = 0; n < 16; n++) {
				// Example: field 16 with path 0 passes, field 0 with path 0 fails here, and field
				// 3 with path 2 fails at the next test.
				if (field [n1, n] == 0 && fieldPath [n1, n] == 0) {
					Debug.Log("Test 2 versagt gleich Null");
					return false;
				}
				if (field [n1, n] > 0 && fieldPath [n1, n] > 0) {
					Debug.Log ("Test 1 versagt groesser Null");
					return false;
				}
			}
		}
		for (n1 = 1; n1 < 7; n1++) {
			for (n = 0; n < 16; n++) {
				// Both -7 and 7 become 7, so given cells and free cells are judged alike.
				f [n1, n] = Math.Abs( fieldSolution [n1, n]);
			}
		}

		if (Check.Sucube_finished (f)) {
			return true;
		} else {
			Debug.Log ("Test 3 versagt");
			return false;
		}
	}
	/// <summary>
	/// Deletes any copies of the four master files in the persistent folder and writes them again
	/// from the packaged assets, so each run starts from the shipped boards. The jar:file URL with
	/// !/assets/ addresses files inside an Android package, read here through Unity's WWW class.
	/// </summary>
	public static void ToPersistent(){

		string s1="jar:file://" + Application.dataPath + "!/assets/";
		string s2 = Application.persistentDataPath + "/";
		//Durch das kopieren des Masterbands nach Persistent ist das Original bei einem neuen
		//start wieder da.
		if (File.Exists(s2 + "Master1.bin")) {
			File.Delete(s2 + "Master1.bin");
		}
		if (File.Exists(s2 + "Master2.bin")) {
			File.Delete(s2 + "Master2.bin");
		}
		if (File.Exists(s2 + "Master3.bin")) {
			File.Delete(s2 + "Master3.bin");
		}
		if (File.Exists(s2 + "Master4.bin")) {
			File.Delete(s2 + "Master4.bin");
		}

			// Each download is awaited by spinning until isDone, which blocks the calling thread
			// until the bytes are in.
			WWW loadMaster = new WWW (s1 + "Master1.bin");
			Debug.Log ("Downloaded Bytes:   " + loadMaster.bytesDownloaded);
			while ((!loadMaster.isDone)) {
			}
			// Only Master1 ends the application when no bytes arrived.
			if (loadMaster.bytesDownloaded ==0) {
				Application.Quit ();
			}

			// On error nothing is written. Because the old copy was deleted above, Field_init
			// later finds no file for that difficulty and checks empty arrays.
			if (string.IsNullOrEmpty (loadMaster.error)) {
				System.IO.File.WriteAllBytes (s2 + "Master1.bin", loadMaster.bytes);
			} else {
				Debug.Log ("Fehler beim www lesen");
			}
			//----------------------------------
			loadMaster = new WWW (s1 + "Master2.bin");
			// Master2 to Master4 repeat the same load and write steps, without the zero-byte quit.
			Debug.Log ("Downloaded Bytes:   " + loadMaster.bytesDownloaded);
			while ((!loadMaster.isDone)) {
			}
			if (string.IsNullOrEmpty (loadMaster.error)) {
				System.IO.File.WriteAllBytes (s2 + "Master2.bin", loadMaster.bytes);
			} else {
				Debug.Log ("Fehler beim www lesen");
			}
			//----------------------------------
			loadMaster = new WWW (s1 + "Master3.bin");
			Debug.Log ("Downloaded Bytes:   " + loadMaster.bytesDownloaded);
			while ((!loadMaster.isDone)) {
			}
			if (string.IsNullOrEmpty (loadMaster.error)) {
				System.IO.File.WriteAllBytes (s2 + "Master3.bin", loadMaster.bytes);
			} else {
				Debug.Log ("Fehler beim www lesen");
			}
			//----------------------------------
			loadMaster = new WWW (s1 + "Master4.bin");
			Debug.Log ("Downloaded Bytes:   " + loadMaster.bytesDownloaded);
			while ((!loadMaster.isDone)) {
			}
			if (string.IsNullOrEmpty (loadMaster.error)) {
				System.IO.File.WriteAllBytes (s2 + "Master4.bin", loadMaster.bytes);
			} else {
				Debug.Log ("Fehler beim www lesen");
			}
	}
	/// <summary>
	/// Counts the cells in rows 1..6 where field equals fieldSolution and raises the credit only
	/// when that count beats the best so far. Example: with lastCorrect 40 and 42 matches,
	/// lastCorrect becomes 42 and creditNow grows by creditDelta; a later call with 41 matches
	/// changes nothing. Each improvement adds exactly one creditDelta, however large the jump.
	/// </summary>
	public static void NewCredit(ref int lastCorrect, ref int creditNow, int creditDelta, int[,] field, int[,] fieldSolution){
		int i, j;

		int korrekt = 0;
		for (i = 1; i < 7; i++) {
			for (j = 0; j < 16; j++) {
				if (field [i, j] == fieldSolution [i, j]) {
					korrekt++;
				}
			}
		}
		if (lastCorrect < korrekt) {
			lastCorrect = korrekt;
			creditNow = creditNow + creditDelta; 
		}
	}

	/// <summary>
	/// Opens Statistic.bin read-write, hands the stream back through fl, and fills stat and the six
	/// flags. A missing file is created with zero statistics and defaults, which are then written.
	/// A 260-byte file has no version header and is converted. Any other length is read as a
	/// version header followed by data. The stream is left open for later StatisticSave calls,
	/// which seek to the start themselves.
	/// </summary>
	public static void StatisticLoad(ref System.IO.FileStream fl, ref int[,,] stat, ref bool SkipIntro,ref bool BigNumbers, ref bool ShowDots, ref bool ShowNumbers, ref bool CreditVisible, ref int StatisticVersion, ref bool contrast){
		// Always a fresh array, so any path that reads no statistics leaves all 64 entries at
		// zero.
		stat = new int[4, 4, 4];			//Prozentwert
		Debug.Log ("StatisticLoad");
		string ft = Application.persistentDataPath + "/Statistic.bin";
		Debug.Log (ft);
		int i, j, k;
		if (!File.Exists(ft)) {
			try {
				fl = new System.IO.FileStream (ft, FileMode.CreateNew, FileAccess.ReadWrite);
			} catch {
				Application.Quit ();
			}

			for (i = 0; i < 4; i++) {
				for (j = 0; j < 4; j++) {
					for (k = 0; k < 4; k++) {
						stat [i, j, k] = 0;
					}
				}
			}
			// Defaults for a new file are ShowDots on and contrast off, so the saved flag word is
			// 4 + 32 = 36.
			SkipIntro = false;
			BigNumbers = false;
			ShowDots = true;
			ShowNumbers = false;
			CreditVisible = false;
			contrast = false;
			// Writes the versioned layout: version, 64 statistics, flag word, 264 bytes in all.
			StatisticSave (fl, ref stat, ref SkipIntro, ref BigNumbers, ref ShowDots, ref ShowNumbers, ref CreditVisible, ref StatisticVersion, ref contrast);
			fl.Seek (0, SeekOrigin.Begin);
		} else {	//ok
			try {
				fl = new System.IO.FileStream (ft, FileMode.Open, FileAccess.ReadWrite);
			} catch {
				Application.Quit ();
			}
			int j1;
			// 4*4*4*4 + 4 = 260 bytes, made of 64 Int32 statistics and one flag word with no
			// version in front.
			if (fl.Length == 4 * 4 * 4 * 4 +  4) {
				//sichert die Version 0
				System.IO.BinaryReader r = new System.IO.BinaryReader (fl);
				for (i = 0; i < 4; i++) {
					for (j = 0; j < 4; j++) {
						for (k = 0; k < 4; k++) {
							// The old values are read only to advance the reader and are then
							// reset to zero.
							stat [i, j, k] = r.ReadInt32 ();		//Werte alt
							stat [i, j, k] = 0;
						}
					}
				}
				k = r.ReadInt32 ();		//Zweig variabl
				SkipIntro = false;
				BigNumbers = false;
				ShowDots = false;
				ShowNumbers = false;
				CreditVisible = false;
				contrast = true;
				// Decodes the flag word by subtracting weights from the highest down; weight 32
				// means contrast off. Example: 37 = 32 + 4 + 1 gives contrast false, ShowDots true
				// and SkipIntro true, with the rest false.
				if (k > 31) {
					contrast = false;
					k -= 32;
				}
				if (k > 15) {
					CreditVisible = true;
					k -= 16;
				}
				if (k > 7) {
					ShowNumbers = true;
					k -= 8;
				}
				if (k > 3) {
					ShowDots = true;
					k -= 4;
				}
				if (k > 1) {
					BigNumbers = true;
					k -= 2;
				}
				if (k == 1) {
					SkipIntro = true;
				}				
				fl.Seek (0, SeekOrigin.Begin);
				// Rewrites the file from the start in the versioned layout. That layout is four
				// bytes longer, so the next load takes the other branch.
				StatisticSave (fl, ref stat, ref SkipIntro, ref BigNumbers, ref ShowDots, ref ShowNumbers, ref CreditVisible, ref StatisticVersion, ref contrast);
				fl.Seek(0, SeekOrigin.Begin);
			} else {		//ELSE
				System.IO.BinaryReader r = new System.IO.BinaryReader (fl);
				// The first Int32 is the stored version. When it differs from StatisticVersion
				// nothing more is read, stat stays zero, and the flags keep the values passed in.
				j1 = r.ReadInt32 ();
				if (StatisticVersion == j1) {
					for (i = 0; i < 4; i++) {
						for (j = 0; j < 4; j++) {
							for (k = 0; k < 4; k++) {
								stat [i, j, k] = r.ReadInt32 ();		//Werte alt
							}
						}
					}
					k = r.ReadInt32 ();		//Zweig variabl
					SkipIntro = false;
					BigNumbers = false;
					ShowDots = false;
					ShowNumbers = false;
					CreditVisible = false;
					contrast = true;
					// Same decoding as in the 260-byte case, applied to the flag word that follows
					// the statistics.
					if (k > 31) {
						contrast = false;
						k -= 32;
					}
					if (k > 15) {
						CreditVisible = true;
						k -= 16;
					}
					if (k > 7) {
						ShowNumbers = true;
						k -= 8;
					}
					if (k > 3) {
						ShowDots = true;
						k -= 4;
					}
					if (k > 1) {
						BigNumbers = true;
						k -= 2;
					}
					if (k == 1) {
						SkipIntro = true;
					}
					fl.Seek (0, SeekOrigin.Begin);
				}
			}
		}
	}
	/// <summary>
	/// Overwrites the stream from byte 0 with the version, the 64 statistics with the last index
	/// varying fastest, and one flag word, then flushes. This order matches the read loops in
	/// StatisticLoad. The writer is not disposed, since disposing it would close fl, which the
	/// caller keeps. The ref parameters are only read.
	/// </summary>
	public static void StatisticSave(System.IO.FileStream fl, ref int[,,] stat, ref bool SkipIntro, ref bool BigNumbers, ref bool ShowDots, ref bool ShowNumbers, ref bool CreditVisible, ref int StatisticVersion, ref bool contrast){
		int k1, j, i, zv;
		System.IO.BinaryWriter w = new System.IO.BinaryWriter (fl);
		Debug.Log ("StatisticSave ");
		Debug.Log ("Save: " + stat[0,0,0]+ stat[0,1,0]+stat[0,2,0]  + stat[0,0,1] + stat[0,1,1]+stat[0,2,1]);
		fl.Seek (0, SeekOrigin.Begin);
		//ausgabe der Version
		w.Write (StatisticVersion);
		for (k1 = 0; k1 < 4; k1++) {
			for (j = 0; j < 4; j++) {
				for (i = 0; i < 4; i++) {
					w.Write (stat [k1, j, i]);
				}
			}
		}
		// Flag word weights: SkipIntro 1, BigNumbers 2, ShowDots 4, ShowNumbers 8, CreditVisible
		// 16, plus 32 when contrast is off. Example: BigNumbers and CreditVisible with contrast on
		// give 18.
		zv = 0;
		if (SkipIntro) {
			zv = 1;
		}
		if (BigNumbers) {
			zv += 2;
		}
		if (ShowDots) {
			zv += 4;
		}
		if (ShowNumbers) {
			zv += 8;
		}
		if (CreditVisible) {
			zv += 16;
		}
		if (!contrast) {
			zv += 32;
		}
		w.Write (zv);
		w.Flush ();
	}

	/// <summary>
	/// Attaches one handler to each of the first sixteen buttons; taste needs at least 16 entries.
	/// Each call adds listeners again, so calling twice makes every click run its handler twice.
	/// </summary>
	public static void Select_Tasten(ref Button[] taste){
		taste [0].onClick.AddListener (select_f0);
		taste [1].onClick.AddListener (select_f1);
		taste [2].onClick.AddListener (select_f2);
		taste [3].onClick.AddListener (select_f3);
		taste [4].onClick.AddListener (select_f4);
		taste [5].onClick.AddListener (select_f5);
		taste [6].onClick.AddListener (select_f6);
		taste [7].onClick.AddListener (select_f7);
		taste [8].onClick.AddListener (select_f8);
		taste [9].onClick.AddListener (select_f9);
		taste [10].onClick.AddListener (select_f10);
		taste [11].onClick.AddListener (select_f11);
		taste [12].onClick.AddListener (select_f12);
		taste [13].onClick.AddListener (select_f13);
		taste [14].onClick.AddListener (select_f14);
		taste [15].onClick.AddListener (select_f15);
	}
	/// <summary>
	/// Same wiring for the Field1 group, whose handlers set fieldNumber 1.
	/// </summary>
	public static void Field1_Tasten(ref Button[] taste){
		taste [0].onClick.AddListener (field1_f0);
		taste [1].onClick.AddListener (field1_f1);
		taste [2].onClick.AddListener (field1_f2);
		taste [3].onClick.AddListener (field1_f3);
		taste [4].onClick.AddListener (field1_f4);
		taste [5].onClick.AddListener (field1_f5);
		taste [6].onClick.AddListener (field1_f6);
		taste [7].onClick.AddListener (field1_f7);
		taste [8].onClick.AddListener (field1_f8);
		taste [9].onClick.AddListener (field1_f9);
		taste [10].onClick.AddListener (field1_f10);
		taste [11].onClick.AddListener (field1_f11);
		taste [12].onClick.AddListener (field1_f12);
		taste [13].onClick.AddListener (field1_f13);
		taste [14].onClick.AddListener (field1_f14);
		taste [15].onClick.AddListener (field1_f15);
	}
	/// <summary>
	/// Same wiring for the Field2 group, with fieldNumber 2.
	/// </summary>
	public static void Field2_Tasten(ref Button[] taste){
		taste [0].onClick.AddListener (field2_f0);
		taste [1].onClick.AddListener (field2_f1);
		taste [2].onClick.AddListener (field2_f2);
		taste [3].onClick.AddListener (field2_f3);
		taste [4].onClick.AddListener (field2_f4);
		taste [5].onClick.AddListener (field2_f5);
		taste [6].onClick.AddListener (field2_f6);
		taste [7].onClick.AddListener (field2_f7);
		taste [8].onClick.AddListener (field2_f8);
		taste [9].onClick.AddListener (field2_f9);
		taste [10].onClick.AddListener (field2_f10);
		taste [11].onClick.AddListener (field2_f11);
		taste [12].onClick.AddListener (field2_f12);
		taste [13].onClick.AddListener (field2_f13);
		taste [14].onClick.AddListener (field2_f14);
		taste [15].onClick.AddListener (field2_f15);
	}
	/// <summary>
	/// Same wiring for the Field3 group, with fieldNumber 3.
	/// </summary>
	public static void Field3_Tasten(ref Button[] taste){
		taste [0].onClick.AddListener (field3_f0);
		taste [1].onClick.AddListener (field3_f1);
		taste [2].onClick.AddListener (field3_f2);
		taste [3].onClick.AddListener (field3_f3);
		taste [4].onClick.AddListener (field3_f4);
		taste [5].onClick.AddListener (field3_f5);
		taste [6].onClick.AddListener (field3_f6);
		taste [7].onClick.AddListener (field3_f7);
		taste [8].onClick.AddListener (field3_f8);
		taste [9].onClick.AddListener (field3_f9);
		taste [10].onClick.AddListener (field3_f10);
		taste [11].onClick.AddListener (field3_f11);
		taste [12].onClick.AddListener (field3_f12);
		taste [13].onClick.AddListener (field3_f13);
		taste [14].onClick.AddListener (field3_f14);
		taste [15].onClick.AddListener (field3_f15);
	}

	/// <summary>
	/// Same wiring for the Field4 group, with fieldNumber 4.
	/// </summary>
	public static void Field4_Tasten(ref Button[] taste){
		taste [0].onClick.AddListener (field4_f0);
		taste [1].onClick.AddListener (field4_f1);
		taste [2].onClick.AddListener (field4_f2);
		taste [3].onClick.AddListener (field4_f3);
		taste [4].onClick.AddListener (field4_f4);
		taste [5].onClick.AddListener (field4_f5);
		taste [6].onClick.AddListener (field4_f6);
		taste [7].onClick.AddListener (field4_f7);
		taste [8].onClick.AddListener (field4_f8);
		taste [9].onClick.AddListener (field4_f9);
		taste [10].onClick.AddListener (field4_f10);
		taste [11].onClick.AddListener (field4_f11);
		taste [12].onClick.AddListener (field4_f12);
		taste [13].onClick.AddListener (field4_f13);
		taste [14].onClick.AddListener (field4_f14);
		taste [15].onClick.AddListener (field4_f15);
	}
	/// <summary>
	/// Same wiring for the Field5 group, with fieldNumber 5.
	/// </summary>
	public static void Field5_Tasten(ref Button[] taste){
		taste [0].onClick.AddListener (field5_f0);
		taste [1].onClick.AddListener (field5_f1);
		taste [2].onClick.AddListener (field5_f2);
		taste [3].onClick.AddListener (field5_f3);
		taste [4].onClick.AddListener (field5_f4);
		taste [5].onClick.AddListener (field5_f5);
		taste [6].onClick.AddListener (field5_f6);
		taste [7].onClick.AddListener (field5_f7);
		taste [8].onClick.AddListener (field5_f8);
		taste [9].onClick.AddListener (field5_f9);
		taste [10].onClick.AddListener (field5_f10);
		taste [11].onClick.AddListener (field5_f11);
		taste [12].onClick.AddListener (field5_f12);
		taste [13].onClick.AddListener (field5_f13);
		taste [14].onClick.AddListener (field5_f14);
		taste [15].onClick.AddListener (field5_f15);
	}
	/// <summary>
	/// Same wiring for the Field6 group, with fieldNumber 6.
	/// </summary>
	public static void Field6_Tasten(ref Button[] taste){
		taste [0].onClick.AddListener (field6_f0);
		taste [1].onClick.AddListener (field6_f1);
		taste [2].onClick.AddListener (field6_f2);
		taste [3].onClick.AddListener (field6_f3);
		taste [4].onClick.AddListener (field6_f4);
		taste [5].onClick.AddListener (field6_f5);
		taste [6].onClick.AddListener (field6_f6);
		taste [7].onClick.AddListener (field6_f7);
		taste [8].onClick.AddListener (field6_f8);
		taste [9].onClick.AddListener (field6_f9);
		taste [10].onClick.AddListener (field6_f10);
		taste [11].onClick.AddListener (field6_f11);
		taste [12].onClick.AddListener (field6_f12);
		taste [13].onClick.AddListener (field6_f13);
		taste [14].onClick.AddListener (field6_f14);
		taste [15].onClick.AddListener (field6_f15);
	}
	/// <summary>
	/// Same wiring for the Field7 group, with fieldNumber 7.
	/// </summary>
	public static void Field7_Tasten(ref Button[] taste){
		taste [0].onClick.AddListener (field7_f0);
		taste [1].onClick.AddListener (field7_f1);
		taste [2].onClick.AddListener (field7_f2);
		taste [3].onClick.AddListener (field7_f3);
		taste [4].onClick.AddListener (field7_f4);
		taste [5].onClick.AddListener (field7_f5);
		taste [6].onClick.AddListener (field7_f6);
		taste [7].onClick.AddListener (field7_f7);
		taste [8].onClick.AddListener (field7_f8);
		taste [9].onClick.AddListener (field7_f9);
		taste [10].onClick.AddListener (field7_f10);
		taste [11].onClick.AddListener (field7_f11);
		taste [12].onClick.AddListener (field7_f12);
		taste [13].onClick.AddListener (field7_f13);
		taste [14].onClick.AddListener (field7_f14);
		taste [15].onClick.AddListener (field7_f15);
	}
	/// <summary>
	/// Each handler records in GameController's static fields which group and which of its 16
	/// positions was clicked. The selection group uses fieldNumber 0, groups Field1..Field7 use
	/// 1..7, and the position equals the button's index in its array.
	/// </summary>
	static void select_f0(){
		GameController.fieldNumber = 0;
		GameController.fieldPosition = 0;
	}
	static void select_f1(){
		GameController.fieldNumber = 0;
		GameController.fieldPosition = 1;
	}
	static void select_f2(){
		GameController.fieldNumber = 0;
		GameController.fieldPosition = 2;
	}
	static void select_f3(){
		GameController.fieldNumber = 0;
		GameController.fieldPosition = 3;
	}
	static void select_f4(){
		GameController.fieldNumber = 0;
		GameController.fieldPosition = 4;
	}
	static void select_f5(){
		GameController.fieldNumber = 0;
		GameController.fieldPosition = 5;
	}
	static void select_f6(){
		GameController.fieldNumber = 0;
		GameController.fieldPosition = 6;
	}
	static void select_f7(){
		GameController.fieldNumber = 0;
		GameController.fieldPosition = 7;
	}
	static void select_f8(){
		GameController.fieldNumber = 0;
		GameController.fieldPosition = 8;
	}
	static void select_f9(){
		GameController.fieldNumber = 0;
		GameController.fieldPosition = 9;
	}
	static void select_f10(){
		GameController.fieldNumber = 0;
		GameController.fieldPosition = 10;
	}
	static void select_f11(){
		GameController.fieldNumber = 0;
		GameController.fieldPosition = 11;
	}
	static void select_f12(){
		GameController.fieldNumber = 0;
		GameController.fieldPosition = 12;
	}
	static void select_f13(){
		GameController.fieldNumber = 0;
		GameController.fieldPosition = 13;
	}
	static void select_f14(){
		GameController.fieldNumber = 0;
		GameController.fieldPosition = 14;
	}
	static void select_f15(){
		GameController.fieldNumber = 0;
		GameController.fieldPosition = 15;
	}
	/// <summary>
	/// Field1 handlers: fieldNumber 1, with position 0..15 matching the button index.
	/// </summary>
	static void field1_f0(){
		GameController.fieldNumber = 1;
		GameController.fieldPosition = 0;
	}
	static void field1_f1(){
		GameController.fieldNumber = 1;
		GameController.fieldPosition = 1;
	}
	static void field1_f2(){
		GameController.fieldNumber = 1;
		GameController.fieldPosition = 2;
	}
	static void field1_f3(){
		GameController.fieldNumber = 1;
		GameController.fieldPosition = 3;
	}
	static void field1_f4(){
		GameController.fieldNumber = 1;
		GameController.fieldPosition = 4;
	}
	static void field1_f5(){
		GameController.fieldNumber = 1;
		GameController.fieldPosition = 5;
	}
	static void field1_f6(){
		GameController.fieldNumber = 1;
		GameController.fieldPosition = 6;
	}
	static void field1_f7(){
		GameController.fieldNumber = 1;
		GameController.fieldPosition = 7;
	}
	static void field1_f8(){
		GameController.fieldNumber = 1;
		GameController.fieldPosition = 8;
	}
	static void field1_f9(){
		GameController.fieldNumber = 1;
		GameController.fieldPosition = 9;
	}
	static void field1_f10(){
		GameController.fieldNumber = 1;
		GameController.fieldPosition = 10;
	}
	static void field1_f11(){
		GameController.fieldNumber = 1;
		GameController.fieldPosition = 11;
	}
	static void field1_f12(){
		GameController.fieldNumber = 1;
		GameController.fieldPosition = 12;
	}
	static void field1_f13(){
		GameController.fieldNumber = 1;
		GameController.fieldPosition = 13;
	}
	static void field1_f14(){
		GameController.fieldNumber = 1;
		GameController.fieldPosition = 14;
	}
	static void field1_f15(){
		GameController.fieldNumber = 1;
		GameController.fieldPosition = 15;
	}
	/// <summary>
	/// Field2 handlers: fieldNumber 2, with positions 0..15.
	/// </summary>
	static void field2_f0(){
		GameController.fieldNumber = 2;
		GameController.fieldPosition = 0;
	}
	static void field2_f1(){
		GameController.fieldNumber = 2;
		GameController.fieldPosition = 1;
	}
	static void field2_f2(){
		GameController.fieldNumber = 2;
		GameController.fieldPosition = 2;
	}
	static void field2_f3(){
		GameController.fieldNumber = 2;
		GameController.fieldPosition = 3;
	}
	static void field2_f4(){
		GameController.fieldNumber = 2;
		GameController.fieldPosition = 4;
	}
	static void field2_f5(){
		GameController.fieldNumber = 2;
		GameController.fieldPosition = 5;
	}
	static void field2_f6(){
		GameController.fieldNumber = 2;
		GameController.fieldPosition = 6;
	}
	static void field2_f7(){
		GameController.fieldNumber = 2;
		GameController.fieldPosition = 7;
	}
	static void field2_f8(){
		GameController.fieldNumber = 2;
		GameController.fieldPosition = 8;
	}
	static void field2_f9(){
		GameController.fieldNumber = 2;
		GameController.fieldPosition = 9;
	}
	static void field2_f10(){
		GameController.fieldNumber = 2;
		GameController.fieldPosition = 10;
	}
	static void field2_f11(){
		GameController.fieldNumber = 2;
		GameController.fieldPosition = 11;
	}
	static void field2_f12(){
		GameController.fieldNumber = 2;
		GameController.fieldPosition = 12;
	}
	static void field2_f13(){
		GameController.fieldNumber = 2;
		GameController.fieldPosition = 13;
	}
	static void field2_f14(){
		GameController.fieldNumber = 2;
		GameController.fieldPosition = 14;
	}
	static void field2_f15(){
		GameController.fieldNumber = 2;
		GameController.fieldPosition = 15;
	}
	/// <summary>
	/// Field3 handlers: fieldNumber 3, with positions 0..15.
	/// </summary>
	static void field3_f0(){
		GameController.fieldNumber = 3;
		GameController.fieldPosition = 0;
	}
	static void field3_f1(){
		GameController.fieldNumber = 3;
		GameController.fieldPosition = 1;
	}
	static void field3_f2(){
		GameController.fieldNumber = 3;
		GameController.fieldPosition = 2;
	}
	static void field3_f3(){
		GameController.fieldNumber = 3;
		GameController.fieldPosition = 3;
	}
	static void field3_f4(){
		GameController.fieldNumber = 3;
		GameController.fieldPosition = 4;
	}
	static void field3_f5(){
		GameController.fieldNumber = 3;
		GameController.fieldPosition = 5;
	}
	static void field3_f6(){
		GameController.fieldNumber = 3;
		GameController.fieldPosition = 6;
	}
	static void field3_f7(){
		GameController.fieldNumber = 3;
		GameController.fieldPosition = 7;
	}
	static void field3_f8(){
		GameController.fieldNumber = 3;
		GameController.fieldPosition = 8;
	}
	static void field3_f9(){
		GameController.fieldNumber = 3;
		GameController.fieldPosition = 9;
	}
	static void field3_f10(){
		GameController.fieldNumber = 3;
		GameController.fieldPosition = 10;
	}
	static void field3_f11(){
		GameController.fieldNumber = 3;
		GameController.fieldPosition = 11;
	}
	static void field3_f12(){
		GameController.fieldNumber = 3;
		GameController.fieldPosition = 12;
	}
	static void field3_f13(){
		GameController.fieldNumber = 3;
		GameController.fieldPosition = 13;
	}
	static void field3_f14(){
		GameController.fieldNumber = 3;
		GameController.fieldPosition = 14;
	}
	static void field3_f15(){
		GameController.fieldNumber = 3;
		GameController.fieldPosition = 15;
	}
	/// <summary>
	/// Field4 handlers: fieldNumber 4, with positions 0..15.
	/// </summary>
	static void field4_f0(){
		GameController.fieldNumber = 4;
		GameController.fieldPosition = 0;
	}
	static void field4_f1(){
		GameController.fieldNumber = 4;
		GameController.fieldPosition = 1;
	}
	static void field4_f2(){
		GameController.fieldNumber = 4;
		GameController.fieldPosition = 2;
	}
	static void field4_f3(){
		GameController.fieldNumber = 4;
		GameController.fieldPosition = 3;
	}
	static void field4_f4(){
		GameController.fieldNumber = 4;
		GameController.fieldPosition = 4;
	}
	static void field4_f5(){
		GameController.fieldNumber = 4;
		GameController.fieldPosition = 5;
	}
	static void field4_f6(){
		GameController.fieldNumber = 4;
		GameController.fieldPosition = 6;
	}
	static void field4_f7(){
		GameController.fieldNumber = 4;
		GameController.fieldPosition = 7;
	}
	static void field4_f8(){
		GameController.fieldNumber = 4;
		GameController.fieldPosition = 8;
	}
	static void field4_f9(){
		GameController.fieldNumber = 4;
		GameController.fieldPosition = 9;
	}
	static void field4_f10(){
		GameController.fieldNumber = 4;
		GameController.fieldPosition = 10;
	}
	static void field4_f11(){
		GameController.fieldNumber = 4;
		GameController.fieldPosition = 11;
	}
	static void field4_f12(){
		GameController.fieldNumber = 4;
		GameController.fieldPosition = 12;
	}
	static void field4_f13(){
		GameController.fieldNumber = 4;
		GameController.fieldPosition = 13;
	}
	static void field4_f14(){
		GameController.fieldNumber = 4;
		GameController.fieldPosition = 14;
	}
	static void field4_f15(){
		GameController.fieldNumber = 4;
		GameController.fieldPosition = 15;
	}
	/// <summary>
	/// Field5 handlers: fieldNumber 5, with positions 0..15.
	/// </summary>
	static void field5_f0(){
		GameController.fieldNumber = 5;
		GameController.fieldPosition = 0;
	}
	static void field5_f1(){
		GameController.fieldNumber = 5;
		GameController.fieldPosition = 1;
	}
	static void field5_f2(){
		GameController.fieldNumber = 5;
		GameController.fieldPosition = 2;
	}
	static void field5_f3(){
		GameController.fieldNumber = 5;
		GameController.fieldPosition = 3;
	}
	static void field5_f4(){
		GameController.fieldNumber = 5;
		GameController.fieldPosition = 4;
	}
	static void field5_f5(){
		GameController.fieldNumber = 5;
		GameController.fieldPosition = 5;
	}
	static void field5_f6(){
		GameController.fieldNumber = 5;
		GameController.fieldPosition = 6;
	}
	static void field5_f7(){
		GameController.fieldNumber = 5;
		GameController.fieldPosition = 7;
	}
	static void field5_f8(){
		GameController.fieldNumber = 5;
		GameController.fieldPosition = 8;
	}
	static void field5_f9(){
		GameController.fieldNumber = 5;
		GameController.fieldPosition = 9;
	}
	static void field5_f10(){
		GameController.fieldNumber = 5;
		GameController.fieldPosition = 10;
	}
	static void field5_f11(){
		GameController.fieldNumber = 5;
		GameController.fieldPosition = 11;
	}
	static void field5_f12(){
		GameController.fieldNumber = 5;
		GameController.fieldPosition = 12;
	}
	static void field5_f13(){
		GameController.fieldNumber = 5;
		GameController.fieldPosition = 13;
	}
	static void field5_f14(){
		GameController.fieldNumber = 5;
		GameController.fieldPosition = 14;
	}
	static void field5_f15(){
		GameController.fieldNumber = 5;
		GameController.fieldPosition = 15;
	}
	/// <summary>
	/// Field6 handlers: fieldNumber 6, with positions 0..15.
	/// </summary>
	static void field6_f0(){
		GameController.fieldNumber = 6;
		GameController.fieldPosition = 0;
	}
	static void field6_f1(){
		GameController.fieldNumber = 6;
		GameController.fieldPosition = 1;
	}
	static void field6_f2(){
		GameController.fieldNumber = 6;
		GameController.fieldPosition = 2;
	}
	static void field6_f3(){
		GameController.fieldNumber = 6;
		GameController.fieldPosition = 3;
	}
	static void field6_f4(){
		GameController.fieldNumber = 6;
		GameController.fieldPosition = 4;
	}
	static void field6_f5(){
		GameController.fieldNumber = 6;
		GameController.fieldPosition = 5;
	}
	static void field6_f6(){
		GameController.fieldNumber = 6;
		GameController.fieldPosition = 6;
	}
	static void field6_f7(){
		GameController.fieldNumber = 6;
		GameController.fieldPosition = 7;
	}
	static void field6_f8(){
		GameController.fieldNumber = 6;
		GameController.fieldPosition = 8;
	}
	static void field6_f9(){
		GameController.fieldNumber = 6;
		GameController.fieldPosition = 9;
	}
	static void field6_f10(){
		GameController.fieldNumber = 6;
		GameController.fieldPosition = 10;
	}
	static void field6_f11(){
		GameController.fieldNumber = 6;
		GameController.fieldPosition = 11;
	}
	static void field6_f12(){
		GameController.fieldNumber = 6;
		GameController.fieldPosition = 12;
	}
	static void field6_f13(){
		GameController.fieldNumber = 6;
		GameController.fieldPosition = 13;
	}
	static void field6_f14(){
		GameController.fieldNumber = 6;
		GameController.fieldPosition = 14;
	}
	static void field6_f15(){
		GameController.fieldNumber = 6;
		GameController.fieldPosition = 15;
	}
	/// <summary>
	/// Field7 handlers: fieldNumber 7, with positions 0..15.
	/// </summary>
	static void field7_f0(){
		GameController.fieldNumber = 7;
		GameController.fieldPosition = 0;
	}
	static void field7_f1(){
		GameController.fieldNumber = 7;
		GameController.fieldPosition = 1;
	}
	static void field7_f2(){
		GameController.fieldNumber = 7;
		GameController.fieldPosition = 2;
	}
	static void field7_f3(){
		GameController.fieldNumber = 7;
		GameController.fieldPosition = 3;
	}
	static void field7_f4(){
		GameController.fieldNumber = 7;
		GameController.fieldPosition = 4;
	}
	static void field7_f5(){
		GameController.fieldNumber = 7;
		GameController.fieldPosition = 5;
	}
	static void field7_f6(){
		GameController.fieldNumber = 7;
		GameController.fieldPosition = 6;
	}
	static void field7_f7(){
		GameController.fieldNumber = 7;
		GameController.fieldPosition = 7;
	}
	static void field7_f8(){
		GameController.fieldNumber = 7;
		GameController.fieldPosition = 8;
	}
	static void field7_f9(){
		GameController.fieldNumber = 7;
		GameController.fieldPosition = 9;
	}
	static void field7_f10(){
		GameController.fieldNumber = 7;
		GameController.fieldPosition = 10;
	}
	static void field7_f11(){
		GameController.fieldNumber = 7;
		GameController.fieldPosition = 11;
	}
	static void field7_f12(){
		GameController.fieldNumber = 7;
		GameController.fieldPosition = 12;
	}
	static void field7_f13(){
		GameController.fieldNumber = 7;
		GameController.fieldPosition = 13;
	}
	static void field7_f14(){
		GameController.fieldNumber = 7;
		GameController.fieldPosition = 14;
	}
	static void field7_f15(){
		GameController.fieldNumber = 7;
		GameController.fieldPosition = 15;
	}
	//Prozeduren

static void Randperm(ref int[] P, int n)
	/*
	 * Vertauscht zwei Zalen innerhalb von 1..n
	 _p wird mit der Perumation gefuellt
	*/	
{
	// Fills P[0..n-1] with 1..n, then shuffles it in place: for i from n down to 1, P[i-1] swaps
	// with a random P[j], where j is in 0..i-1. P needs at least n entries. Example with n = 3:
	// start 1,2,3; drawing j = 0 for i = 3 gives 3,2,1, and j = 1 for i = 2 leaves it unchanged.
	int i, j;
	int hilf;

	for (i=1; i<=n; i++)
	{
		P [i-1] = i;
	}

	for (i=n; i> 0; i--)
	{
		// Random.Next(i) returns 0..i-1, so the final step with i = 1 always swaps P[0] with
		// itself.
		j = rnd.Next(i);
		hilf = P [i-1];
		P [i-1] = P [j];
		P [j] = hilf;
	}
}
}
