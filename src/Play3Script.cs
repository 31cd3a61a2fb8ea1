/*
 * Runs one round of a tile-tapping piano game on twenty UI buttons treated as five rows of four
 * (Button1–4, 5–8, 9–12, 13–16, 17–20), where each cleared row plays the notes of one row of the
 * chosen song. Awake loads or reuses the note sounds and fills a random column sequence; Start
 * picks the song, rewrites its rows as two-digit note codes through CharToNum, builds the per-row
 * tap counts in Init and paints the first black tiles. The ButtonNClick handlers judge each tap by
 * the sprite on the tapped cell together with the shared BienChay, Kt5–Kt8 and MotHai state, call
 * ChuyenMau when a row is complete and set KetThuc on a wrong or skipped tile. Update turns
 * KetThuc into the score, diamond and best-score updates, the failure blink, the ad and wait
 * screens and the game-over canvas, and it also runs the pause toggle and the two-tap timeout. The
 * remaining methods serve the menu, leaderboard and share buttons.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
using UnityEngine.UI;
/// <summary>
/// Unity calls Awake, then Start, then Update once per frame, and the scene's UI buttons call the
/// public Click methods, so every method here runs on the main thread and they share state only
/// through the fields below.
/// </summary>
public class Play3Script : MonoBehaviour
{
	/// <summary>
	/// Scratch reference that BlinkB uses when it looks up the cell it is flashing.
	/// </summary>
	GameObject bti, btj;

	/// <summary>
	/// BlackS marks a tile still to be tapped, BlueS a tile already tapped and WhiteS an empty
	/// cell. The handlers compare Image.sprite with these exact references to read a cell's state,
	/// so the sprite is the only record of whether a cell is live; assigning any other sprite makes
	/// a cell count as empty.
	/// </summary>
	public Sprite BlackS, WhiteS, TranS, BlueS, RedS, GreenS;
	
	/// <summary>
	/// ImageGO shows RedS or GreenS on the game-over screen, EasyGO holds the best-score line and
	/// ScoreGO the final score; Start looks them up once and Update and PlayFail write to them.
	/// </summary>
	GameObject ImageGO, TextGO, EasyGO, HardGO, ScoreGO;
	/// <summary>
	/// imi is reused by Start, BlinkB and Update, each of which reassigns it before use.
	/// </summary>
	Image imi, imj;

	/// <summary>
	/// Scratch references shared by every tap handler and by Update: gox holds the tapped cell for
	/// the whole handler, while gox1 walks the other cells in the skipped-tile check.
	/// </summary>
	GameObject gox, gox1;
	Image imx, imx1;
	
	/// <summary>
	/// Filled from Au in Start; the order of the AudioSource components on this object decides
	/// which clip each one plays.
	/// </summary>
	AudioSource ClickS, FinishS, FailS, HSS;
	/// <summary>
	/// Starts high so that Awake can lower it to the smallest row count among the first seven song
	/// arrays.
	/// </summary>
	int DoDaiMin = 9999;
    /// <summary>
    /// Taps needed to clear each song row, 1 or 2, built by Init and read as MotHai[BienChay] by
    /// every tap handler.
    /// </summary>
    public int[] MotHai;
	/// <summary>
	/// Row count of the selected song, set by Init; ChuyenMau and FixBienChaySpace wrap BienChay
	/// against it.
	/// </summary>
	public int DoDaiBai = 0;
    /// <summary>
    /// Index of the song row whose notes the next completed row plays. ChuyenMau advances it and
    /// wraps it to 0 after the last row, so the song repeats as long as the player keeps going.
    /// </summary>
    public int BienChay = 0;
    public int BienChayMau = 3;
    /// <summary>
    /// Reset to 3 in Awake, matching the last of the four fixed entries RanDArray[0..3].
    /// </summary>
    public int PosRD = 3;
    /// <summary>
    /// TGGiuaHaiPhim is the time in seconds allowed between the two taps of a two-tile row; TGPhim1
    /// records when the first of those taps happened.
    /// </summary>
    float TGGiuaHaiPhim = 0.2f; float TGPhim1;
    float DemBlink = 0;
    /// <summary>
    /// Time.time at which the round ended; Update measures the blink, the wait canvas, the ad and
    /// the game-over canvas from it.
    /// </summary>
    public float BDDemBlink;
    /// <summary>
    /// Seconds of blinking before Update swaps CanPlay for CanGO.
    /// </summary>
    float tgblink = 1.5f;
    /// <summary>
    /// While true, Update calls BlinkB every frame with ButtonBiBlink and MauBiBlink.
    /// </summary>
    bool KTBlink = false;
    /// <summary>
    /// Name of the cell that caused the loss, passed to GameObject.Find by BlinkB.
    /// </summary>
    public string ButtonBiBlink;
    /// <summary>
    /// Sprite that alternates with RedS during the blink: WhiteS when an empty cell was tapped,
    /// BlackS when a black tile was skipped or left untapped.
    /// </summary>
    public Sprite MauBiBlink;
	
	/// <summary>
	/// textSong shows the chosen song's title; textnewbest is assigned only when Update finds a new
	/// best score.
	/// </summary>
	Text textSong, textnewbest;
	/// <summary>
	/// Subject and body passed to the share chooser by ShareAndroidText.
	/// </summary>
	string subject = "Ariana Endless Tiles";
	string body = "Get Ariana Endless Tiles On GooglePlay: https://play.google.com/store/apps/details?id=YOUR_PACKAGE_ID";

    /// <summary>
    /// Gains one point per black tile tapped, so a two-tile row is worth 2; Update adds the final
    /// value to the saved Diamonds total and compares it with the best score.
    /// </summary>
    public int CrScore = 0;

    float TGChuyenMau = 0;
    /// <summary>
    /// Start leaves only CanPlay and CanGuide visible; the others are switched on by Update, Escape
    /// or a game over.
    /// </summary>
    Canvas CanGO, CanPlay, CanGuide, CanQuit, CanWait;

	/// <summary>
	/// Start reads indices 0 to 3, so this object needs at least four AudioSource components.
	/// </summary>
	AudioSource[] Au;
	
    /// <summary>
    /// True after the first tap of a two-tile row; Update ends the round if the second tap does not
    /// arrive within TGGiuaHaiPhim.
    /// </summary>
    bool KTPhim1 = false;


    /// <summary>
    /// BatDau turns true when Button6 is tapped on row 0; KetThuc turns true on any loss and from
    /// then on the tap handlers ignore input.
    /// </summary>
    public bool BatDau, KetThuc;

    public float TongTG = 0f;

    /// <summary>
    /// Set with a new best score so that Update pulses the alpha of textnewbest every frame.
    /// </summary>
    bool KTHighScore = false;

	/// <summary>
	/// PlayerPrefs key of the best score for the current mode; Start replaces this initial value
	/// with HighScorePlay5 for hard mode or HighScorePlay4 for easy mode.
	/// </summary>
	string HIGHSCORE = "HighScorePlay4";

    /// <summary>
    /// When true, the next Update shifts every cell up by kc, moves the row group starting at
    /// NhomBi down to Button1's starting height, blanks it and ends the round. No method in this
    /// class sets it true.
    /// </summary>
    public bool KTChuyenNguoc;
    /// <summary>
    /// One flag per column, shared by every row group: Button1, 5, 9, 13 and 17 set Kt5, and so on
    /// across. They record which columns of the current row have been tapped, and ChuyenMau clears
    /// all four when the row is done.
    /// </summary>
    public bool Kt5, Kt6, Kt7, Kt8;
    /// <summary>
    /// Vertical distance from Button100 up to Button20, measured once in Awake.
    /// </summary>
    public float kcc;
    /// <summary>
    /// 101 column numbers from 1 to 4 built in Awake, with no two neighbours equal.
    /// </summary>
    public int[] RanDArray;
    Vector3 Vt3Tam1, Vt3Tam;
    /// <summary>
    /// Vertical distance from Button1 up to Button5, the spacing between two row groups; the
    /// KTChuyenNguoc step moves every cell by this much.
    /// </summary>
    float kc;
    Text TextDM;
    /// <summary>
    /// Number of songs whose Buy flag is 1, counted in Start when the song is picked at random.
    /// </summary>
    int SoBaiUnlock;
    /// <summary>
    /// Each of these two flags keeps its part of the game-over sequence in Update from running more
    /// than once per round.
    /// </summary>
    bool kthienqc;
    bool kthiencanwait;
    public bool EasyM;
    /// <summary>
    /// The selected song. It refers to the same array as one of the BaiN fields, and Start rewrites
    /// its entries in place as two-digit note codes.
    /// </summary>
    public string[] BaiDuocChon;
    public int ktint;
    public bool KTDiChuyen;
    /// <summary>
    /// Scaled in Start from screen height; every loss sets it to 0.
    /// </summary>
    public float Speed;
    /// <summary>
    /// Button1's position in Awake, used as the bottom height when the KTChuyenNguoc step drops a
    /// row group.
    /// </summary>
    Vector3 Vt3Day1;
    /// <summary>
    /// s holds the 61 sound ids from AndroidNativeAudio.load, indexed by note code; p holds the
    /// values returned by the play calls at the same index.
    /// </summary>
    public int[] s;
    public int[] p;

	/// <summary>
	/// Each song is a title plus an array with one string per row. Each character in a row is one
	/// note that CharToNum turns into a two-digit code, all notes of a row play together in
	/// ChuyenMau, and an empty string is a rest row that FixBienChaySpace skips.
	/// </summary>
	string TenBai1 = "Side To Side";
	string[] Bai1 = {
    "T", "I", "I", "p", "", "p", "a", "QeT", "", "", "", "QeT", "", "", "", "*0W",
	"T", "I", "I", "0Wrp", "", "p", "a", "QeTS", "", "", "", "QeT", "", "", "", "*0W", "", "", "", "0Wr", 
	"p", "a", "S", "9Qea", "S", "p", "I", "9Qeu", "u", "O", "I", "0Wru", "u", "O", "I", "0Wru", "", "I", "", "", "QeT", "", "", "", "QeT", "", "", "", "QeT",
"u", "u", "u", "u", "u", "$e", "", "", "*", "Qe", "Q", "*y", "u", "@Wy", "y", "y", "@y", "rI", "", "3u", "u",
"$eu", "u", "", "*", "Qe", "Q", "*y", "u", "@Wy", "y", "y", "@y", "rI", "", "3u", "u", "2eu", "u", "", "6",
"9e", "9", "6y", "y", "3Wy", "y", "y", "7y", "W", "0y", "7", "0QT", "$", "e", "", "*", "Qe", "Q", "*", "",
"!e", "", "", "@u", "eu", "u", "3u", "u", "$e", "", "", "*", "Qe", "Q", "*y", "u", "@Wy", "y", "y", "@y",
"rI", "", "3u", "u", "ue$", "u", "", "*", "Qe", "Q", "*y", "u", "@Wy", "y", "y", "@y", "rI", "", "3u", "u",
"2eu", "u", "", "6", "9e", "9", "6y", "y", "3Wy", "y", "y", "7y", "W", "0y", "7", "0QT", "$", "e", "", 
"*", "Qe", "Qy", "*", "T", "@Q", "e", "", "@", "Q", "", "3u", "", "$QeI", "", "Q", "", "", "QS", "", "!*ua",
"*", "p", "", "30uO", "", "0p", "0", "$QeI", "", "Q", "", "", "QS", "", "!*ua", "*", "", "p", "30uO", "O", "0p", "0O",
 "29eI", "", "9", "9", "", "", "9S", "", "30ua", "0", "p", "", "%WuO", "", "Wp", "W", "$QIpS", "", "$Q", "", "$Q", 
 "", "$Q", "Q", "$"
	};

	string TenBai2 = "One last time";
	/// <summary>
	/// Same row format as the first song: in hard mode, Init makes any row of two or more
	/// characters a two-tap row.
	/// </summary>
	string[] Bai2 = {
"q", "D", "D", "D", "D(", "s", "WO", "D", "D", "D", "D", "D", "s", "*O", "D", "S", "S", "s", "P", "O", "O", "*D", "S", "S", "(s", "P", "P", "O", "",
"q", "D", "D", "D", "(D", "s", "WO", "D", "D", "D", "D", "D", "s", "*O", "D", "S", "S", "s", "P", "O", "O", "*D", "S", "S", "(s", "P", "O", "O",
"qs", "s", "P", "P", "(P", "O", "O", "WP", "P", "O", "O", "O", "S", "s", "P", "*O", "P", "s", "P", "", "O", "", "*", "", "(", "", "O",
"qs", "s", "P", "P", "(P", "O", "O", "WP", "P", "O", "O", "O", "S", "s", "P", "*O", "P", "s", "P", "", "O", "", "*", "", "(", "", "D",
"qtH", "", "(EJ", "", "WYl", "", "H", "L", "l", "*Wg", "", "D", "g", "", "D", "*Wg", "H", "(Eh", "", "D",
"qtH", "", "(EJ", "", "WYl", "", "H", "L", "l", "*Wg", "", "D", "g", "", "D", "*Wg", "H", "(Eh", "",
"qt", "Z", "Z", "l", "(El", "J", "J", "WYH", "H", "D", "D", "D", "", "*W", "", "Z", "Z", "l", "l", "J", "J", "H", "*WH", "D", "D", "(E", "D", "",
"qtH", "", "(EJ", "", "WYl", "", "H", "L", "l", "*Wg", "", "D", "g", "", "D", "*Wg", "H", "(Eh", ""
	};

	string TenBai3 = "Into You";
	string[] Bai3 = {
    "Qf", "S", "a", "S", "a", "Q", "p", "I", "p", "S", "S", "e", "", "e", "", "p",
    "9f", "S", "a", "S", "a", "9", "p", "I", "p", "S", "S", "9", "", "9", "", "p", "Qf", "S", "a", "S", "a",
    "Q", "p", "I", "p", "S", "S", "e", "", "p", "ea", "", "p", "9f", "S", "a", "S", "a", "9",
    "p", "I", "p", "a", "I", "9", "", "p", "9p", "", "j", "j", "j", "QL", "k", "j", "L", "Tk", "", "j", "QL",
    "k", "j", "L", "Tk", "j", "j", "j", "eL", "k", "j", "L", "uk", "", "j", "eL", "k", "j", "L", "uk", "j", "j", "j", "9H", "j", "j",
    "", "e", "", "9", "", "j", "eL", "H", "9H", "j", "j", "", "e", "", "9", "", "e", "", "G", "QG", "G", "G",
    "H", "j", "H", "eT", "", "G", "QG", "G", "G", "H", "j", "eTH", "", "G", "", "G", "QG", "G", "G", "H", "j",
    "H", "Tu", "", "G", "eG", "G", "G", "H", "j", "TuH", "", "G", "", "G", "9G", "G", "G", "H",
    "j", "H", "Qe", "f", "f", "G", "9G", "G", "G", "H", "j", "HQe", "", "G", "", "G", "9x", "", "L", "", "Qek", "", "L", "k",
      "", "9j", "k", "j", "", "QeH", "", "j", "H", "", "G", "QG", "G", "G",
    "H", "j", "H", "eT", "", "G", "QG", "G", "G", "H", "j", "HeT", "", "G", "", "G", "eG", "G", "G",
    "H", "j", "H", "Tu", "", "G", "eG", "G", "G", "H", "j", "HTu", "", "G", "", "G", "9G", "G",
    "G", "H", "j", "H", "Qe", "f", "f", "G", "9G", "G", "G", "H", "j", "HQe", "", "G", "", "G", "9x",
    "", "L", "", "Qek", "", "L", "k", "", "9j", "", "k", "j", "", "QeH", "", "j", "H", "Q", ""
	};

	string TenBai4 = "Break Free";
	string[] Bai4 = {
"d",
"D",
"59wEg",
"g",
"",
"5",
"",
"8wtYg",
"g",
"",
"8",
"",
"^qEy",
"g",
"g",
"D",
"d",
"P",
"(EYo",
"",
"(",
"d",
"D",
"59wEg",
"g",
"",
"5",
"",
"8wtYg",
"g",
"",
"8",
"",
"^qEy",
"P",
"g",
"g",
"D",
"d",
"P",
"(EYo",
"",
"(",
"J",
"59wE",
"z",
"l",
"J",
"J",
"h",
"8wtYJ",
"J",
"g",
"h",
"",
"g",
"^qEyh",
"g",
"g",
"d",
"g",
"g",
"d",
"(EYos",
"P",
"P",
"",
"59wE",
"z",
"l",
"J",
"J",
"h",
"8wtYJ",
"J",
"g",
"h",
"",
"g",
"^qEyh",
"g",
"g",
"d",
"g",
"g",
"d",
"9eyIs",
"P",
"P",
"",
"@EYo",
"",
"@J",
"J",
"",
"5yoP",
"J",
"J",
"J",
"J",
"@EYoJ",
"J",
"J",
"J",
"J",
"g",
"5yoPJ",
"l",
"z",
"Z",
"z",
"l",
"l",
"@EYoJ",
"",
"@J",
"h",
"",
"5yoP",
"J",
"J",
"J",
"J",
"2Eyij",
"",
"J",
"",
"g",
"1tYoz",
"l",
"J",
"z",
"l",
"J",
"@EYoJ",
"h",
"J",
"J",
"",
"5yoP",
"J",
"J",
"J",
"J",
"@EYoJ",
"J",
"J",
"J",
"J",
"g",
"5yoPJ",
"l",
"z",
"Z",
"z",
"l",
"l",
"@EYoJ",
"",
"J",
"h",
"",
"5yoP",
"J",
"J",
"J",
"J",
"2Eyij",
"",
"J",
"",
"g",
"@EYoz",
"l",
"J",
"z",
"l",
"J",
"@EYoJ",
""
	};

	string TenBai5 = "Focus";
	string[] Bai5 = {
"WY", "O", "P", "a", "P", "O", "Y", "", "Y", "WY", "O", "P", "a", "P", "", "WY", "O", "P", "a", "P", "O", "Y", "", "Y",
"WY", "O", "P", "a", "P", "", "WD", "S", "a", "S", "a", "P", "a", "P", "O", "", "WD", "S", "a", "S", "a", "P", "a",
"P", "O", "", "WY", "O", "P", "a", "P", "O", "Y", "", "Y", "WY", "O", "P", "a", "P", "", "Y", "*O", "P", "0a", "S",
"Wa", "P", "WO", "P", "I", "O", "", "Y", "*O", "P", "0a", "S", "Wa", "P", "WO", "P", "I", "Y", "", "Y", "*O", "P", "0a",
"S", "Wa", "P", "WO", "P", "I", "O", "", "Y", "*O", "P", "0a", "S", "Wa", "S", "WD", "D", "D","H","",
"%O","O","O","O","","O","","O","","%O","O","O","O","","H","","%O","O","O","O","","O","","O","","%O","O","O","O","","H","","%O","O","O","O","O","Y","O","","O","","%O","O","O","O","O","Y","T","Y","","%O","O","O","O","O","Y","O","","O","","%O","O","O","O","O","Y","T","Y",""
	};

	string TenBai6 = "Problem";
	string[] Bai6 = {
"a","a","a","a","QETO","","a","7(Qa","O","I","O","7(Q","D","S","0Wr",
"a","a","a","a","QETO","","a","WrYa","O","I","O","WrY","D","S","0WrD","S",
"S","a","S","QET","O","I","7(DQ","S","S","a","S","7(Q","O","I","0Wr","a",
"a","a","a","QETO","","a","WrYa","O","I","O","WrYa","D","S","0WrO","P","a",
"QETP","a","S","7(Qa","S","D","G","D","S","0WrO","P","a","QETP","a","S","WrYa","S","D","G","H","",
	};

	string TenBai7 = "Moon Light";
	string[] Bai7 = {
		"eT", "", "S", "f", "S", "f", "S", "", "a", "p","rya", "", "a", "p", "S", "a",
"",                 "Tu", "S", "d", "f", "S", "f", "S", "", "a", "p", "rya", "", "p",
"a", "p", "S", "a", "", "S", "d", "eTf", "", "S", "d", "f", "", "S", "d", "ryj", "H", "G", "f", "d",
"S", "a", "", "S", "d", "f", "", "S", "f", "d", "S", "a", "", "S", "","P",
"a", "ryd", "", "S", "", "a", "", "p", "", "60S","",  "S", "", "a", "a", "p", "", "7Qd", "",
"f", "d", "S", "S", "a", "", "S", "d", "*Wf","",  "G", "S", "a", "p", "7Qa", "", "p", "a", "S", "S",
"S", "60p", "a", "S", "","S", "a", "p", "7Qu", "a",
"", "p", "a", "S", "a", "p", "*Wu", "S",
"", "S", "a", "p", "7Qf","", "S", "a", "p"
	};

	string TenBai8 = "Dangerous Women";
	string[] Bai8 = {
	"d",
"f",
"h",
"357af",
"",
"357fj",
"",
"h",
"579j",
"j",
"h",
"579j",
"J",
"j",
"h",
"580j",
"j",
"h",
"",
"580ad",
"f",
"f",
"580ad",
"f",
"f",
"580ad",
"f",
"h",
"357fj",
"",
"h",
"579j",
"j",
"h",
"579j",
"J",
"j",
"h",
"580j",
"j",
"h",
"",
"580ad",
"f",
"f",
"580ad",
"f",
"f",
"580ad",
"f",
"h",
"357",
"h",
"f",
"357h",
"f",
"f",
"579",
"h",
"f",
"579h",
"f",
"f",
"580",
"h",
"f",
"580h",
"j",
"k",
"580j","",
	};

	string TenBai9 = "Let Me Love You";
	string[] Bai9 = {
"37wu", "", "", "", "u", "o", 
"37p", "p", "p", "o", "a", "", 
"", "p", "p", "59p", "o", "a", "p", "p", "o", "$7(p","p","p","o", "a", "", "", "o", "p", "p", "37p", 
"o", "a", "p", "p", "o", "p", "p", "p", "o", 
"p", "p", "p59", "o", "a", "p", "p", "o", "$7(p", "p", "p", "p", "o", "a", "", "", 
"a", "37a", "", "", "u", "o", "37p", "p", "p", "o", "a", "", "", "p", "p", "59p", "o", "a", "p", "p", "o", "$7(p", "p", "p", "o", "a", "", "", "p", 
 "p", "37p", 
"o", "a", "p", "p", "o", "37p", "p", "p", "o", "", "", "p", "p", "59p", "o", "a", "p", "p", "o", "$7(", "p", "p", "o", "a", "", "", 
"a", "", "37a", "", "", 
"f", "G", "37h", "", "", "h", "G", "f", "a", "s", 
"", "", "59f", "", "", "d", "d", "a", "$7(a","", "f", "a", "p", "p", "a", "", "37", 
"", "a", "f", "G", "37h", "", 
"h", "G", "f", "a", "s", "", "59f", 
"", "d", "d", "a", "$7(a", "", "f", "a", "p", "Dp", "af", "", "37", "", "f", "h", "j", 
"37k", "j", "j", "j", "j", "j", "j", "j", "j", "f", "59h", "j", "j", "", "", "$7(", "", "", "k", "", "37", "", "f", "h", "j", 
"37k", "j", "j", "j", "j", "j", "j", "j", "j", "f", "59h", "j", "h", "", "", "$7(","", "", "a","h", "j", "k", "j", "37j", "j", "j", "j", "j", "j", "37j","f", "h", "j", 
"j", "", "", "59","", "k", "$7(", "", "", "",
"37", "", "", ""
	};

	string TenBai10 = "Love Me Harder";
	string[] Bai10 = {
"60WIO", "", "T", "u", "", "u", "", "T", "*Wru", "uI", "I", "", "", "u", "$*0TO", "", "T", "u", "", "u", "", "%(Q","Y", "T", "Y", "T", "Y", "", "T",
	"r", "", "r", "60WIO", "", "T", "u", "", "u", "T", "*Wru", "uI", "I", "", "", "u", "$*0IO", "", "T", "u", "", "u", "", "%(Q", "Y", "T", "Y", "T", "Y", "", "T", "r", "", "06W", "T", "T", "60Wu", "IO", "60WI", "u", "60WT", "uI", 
"*Wr", "", "*Wr", "uI", "*Wr", "", "*Wru", "", "$*0", "uI", "$*0", "I", "O", "$*0I", "u", "$*0Y", "T", "%(QY", "Y", "%(Q", "T", "r", "%(", "u", ")",
"a", "6uOS", "0", "TO", "ua", "", "ua", "T", "O", "*WruOS", "a", "a", "O", "O", "I", "I", "u", "I", "u", "$uI", "*", "eT", "u", "", "eu", "", 
"%QrY", "", "r", "Q", "rY", "Q", "7Qru", "O", "a", "6uOS", "0", "TO", "ua", "", "ua", "T", "O", "*WruOS", "a", "a", "O", "O", "I", "I", "u", 
"I", "u", "$uI", "*", "eT", "u", "", "eu", "", "%QrY", "", "r", "Q", "rY", "Q", "%QrY", "6C", "V", "0n", "rn",
"M", "T", "nM", "n", "V", "C", "x", "*aG", "W", "aG", "YaG", "u", "aG", "aG", "Yu", "aG", "", "$C", "V", "*n", "Wn",
		"M", "e", "n", "M", "un", "WeCV", "C", "x", "%aG", "(", "aG", "raG", "Y", "aG", "OaG", "", "aG", "", "T"
	};

	string TenBai11 = "Santa Tell Me";
	string[] Bai11 = {
"5w","","a","d","f","5wh","","d","8ta","d","f","k","","8ti","8t","h","6uk","z","k","z","k","0uj","j","h","9yd","h","G","h","","9yG","","h",
"5w","","a","d","f","5wh","","d","8ta","d","f","k","","8ti","8t","h","6uk","z","k","z","k","0uj","j","h","9yd","h","G","h","","9yG","","j",
"9h","w","r","h","9h","w","G","rf","d","5d","9a","Q","d","5d","9d","f","Qh","f","9k","q","r","d","9d","q","f","rh","f","0k","wj","ht","f",
"k0","jw","th","f","d","9d","w","r","h","9h","w","rf","d","5d","9","a","q","d","5d","9f","Qh","f","9k","q","r","d","9d","qf","rh","f","0k","wj",
"h","tf","0k","wj","th","f","5d","9","wd","9a","r","9d","wd","9","8d","w","td","wa","u","wd","td","w","7d","Q","rd","Qa",
"8","wd","td","w","9k","ej","yh","f","ed","I","e","yf","ea"
	};

	string TenBai12 = "Beauty and the Beast";
	string[] Bai12 = {
"3","7","Q","W","","r","Y","u","3e","*","0","e","O","p","(QrI","O",
"3","7","Q","W","","r","Y","u","3e","*","0","e","O","p","(QrI","O","3Wu","7","Q","W","W","r","Y","u","3e","*","0","e","",
"Q","7","","3","7","Q","W","W","r","Y","u","3eTI","","","","rO",
"Tp","eI","rO","3Wu","7","Q","W","u","I","O","p","%0WuIa","","","0Wa","","p","","O",
"60eI","u","","ru","p","O","I","u","7QeT","","r","","7Qeru","","Y","","!WTi","%","*","","!T","","O","s",
"S","!TI","^","*","S","!s","","O","","Y","!Ti","%","*","","!i","","O","s","S","!7IaD","","","",
"!*OSg","D","4*ag","H","$*IPS",
"","","","$*IPS","s","4*OS","g","@I","^","*","","%WOg","PG","ID","Og","!","%iS","*","","%Og","PG","ID","Og",
"!Ts","","","","ET","tY","Ti","I","4YO","8","q","","4","",
"*YOS","","$YOs","*QTIP","","$ET","tY","Ti","P","4","8","q","","4","",
"*iO","","$ET","*","Q","","$ET","tY","Ti","I","48tYO",
"","","","T","4Wi","Y","qT","t","^*qE",
"","","","^*qE","t","T","Y","7QrY","","$","","","%(TIO","","","%(TIO",
"","%(TIO","","!WTi","%","*",
"","!i","O","s","S","!T","^","*","TIP","!TIP","YOs","YOs",
"!WTi","%","*","","!i","O","s","S","!IaD","","","","$IPS","","4ips","","^TiP","q","E","",
"^T","Y","i","I","48tYO","","","4*iOS","","","4(YOs","","$(YOs","","","*TIO",
"","","","","%(TIO","","","%","%ET","tY","Ti","YI","4YO","8","q","","4",
"","*YOS","$YOs","*","QTIP","","$I","","i","P","","4","8O","qO","","4","","*iP","","$ET","*","Q","","$ET",
"tY","Ti","I","48tYO","","","","4g","D","qS","P",
"^*qS","P","O","","^*qTi","YI","iO","i","7QYI","","","$","","","","","6eIaD","","",
"%WOaf","","","!%*IaSG","","",""
	};

	string TenBai13 = "Every Day";
	string[] Bai13 = {
"l","z","","l","J9wE","h","g","(wEh","J","","","l","z","","g","h",
"J","J","J","l","wEyz","",
"g","qeth","J","","","l","z","","","l","z","","l","9qEJ","h","g","(wEh","J","","","l","z",
"","g","h","J","J","J","l","wEyz","","g","qeth","J","","","l","z","","","","","z","l",
"J9qE","h","g","(wE","","","","(wE","","","","(wE","","","PJ","(wEPJ",
"wEyPJ","PJ","sl","qet","","","","qet","","","","qet","","PJ","dz","qetsl","9qEPJ","oh","ig",
"(wE","","","","(wE","","","","(wE","","","PJ","(wEPJ","wEyPJ","PJ","sl","qet","","","",
"qet","","","","qet","","","","qet","9qE","","","(wEgc",
"","","","(wEdz","","sl","PJ","(wEsl","","sl","","dz","(wEsl","wEy","PJ","","qetgc","","","","qetdz","",
"sl","PJ","qetsl","dz","","","qet","9qE","","","(wEgc","","","","(wEdz","","sl","PJ",
"(wEsl","","sl","","dz","(wEsl","wEy","PJ","","qetgc","","","","qetdz","","sl","PJ",
"qetsl","dz","","","qet","","",
	};
	
	string TenBai14 = "The Way";
	string[] Bai14 = {
"t","Y","O","Yo","g","","iOD","","g","iOS","","","Yog","YoD","","","g","s","","","g","","uoD","","g","uo","","",
"YOg","YO","D","","tg","Y","O","Yo","g","","iOD","","g","iOs","","","Yog","YoD","","","g","s","","","g","","uoD","","g","uo","","",
"YOg","YO","D","","tg","Y","O","Yo","","","iOl","","Z","iOJ","","","Yol","Yo","","","Z","J","","","l","","uol","","Z","oJ","","",
"YOl","YO","","","tZ","YJ","O","Yo","l","","iOl","","Z","iOJ","","","Yol","Yo","","","Z","J","","","l","","uol","","Z","uoJ","","",
"YOl","YO","","","tZ","YJ","O","Yo","l","","iOH","H","H","iOH","H","","Yog","Yo","H","","g","","H","H","H","h","uoh","","h","uoh","h","H",
"YOH","YO","","","t","Y","O","YoD","D","g","iOH","H","H","iOH","H","H","YoH","YoH","H","","g","","H","H","H","h","uoh","","h",
"uoh","h","H","YOH","YO","","J","tl","Y","O","YoH","H",
	"J","iOl","l","l","iOl","l","J","YoJ","YoH","H","","J","","J","","","","uol","l","l","uol","","J","YOJ",
	"YOH","H","",
	"tJ","Y","OJ","Yo","","","iOl","l","l","iOZ","","l","YoJ","YoH","H","","g","","","H","H","J","uol","J","J","uoJ","","H","YOH","YOH","H","","tg","Yl",
	"O","YoJ","H","","g","","","","","J","","","","l","","J","H","","D","","","","","J","","","","t",
	"Y","O","YoH","H","H","iOH","","H","iOH","H","H","YoH","Yog","","","","","","H","H","H","uoH","","H","uoH","H","H","YOH","YOg","","",
	"t","Y","O","Yo","","H","iOl","l","l","iOJ","J","H","YoH","Yo","l","l","l","J","J","H","H","H","uoJ","","J","uoH","J","l","YOJ","YO","",""
	};

	string TenBai15 = "Bang Bang";
	string[] Bai15 = {
"(Y","0u","(Y","0u","8t","P","D","D","D","D","P","P","P","","P","P","e","EP","tP","YP","P","P","P","P","s","s","","","","","",
"(Y","0u","(Y","0u","8t","P","D","D","D","D","P","P","P","","P","P","e","EP","tP","YP","P","P","P","P","s","s","","","","","","(Y","0u","(Y",
"0u","8wt","","","8wt","8wt","","8wt","","","8wt","8wt","","(Y","0u","(Y","0u","8wt","","","8wt","8wt","","8wt","",
"","8wt","8wt","","(Y","0u","(Y","0u","8t","P","D","D","D","D","P","P","P","","P","P","","eP","EP","to","YP","",
"P","o","i","Y","i","i","","Y","t","","","","","","8wt","","8wt","","8wu","o","p","os","","q","4q","YP","YP","YP","YP","YP",
"8wt","","8wt","","8wu","o","p","os","","q","4q","yP","yP","yP","yP","yP","8w","oD","","ts","ts","ts","ts","ts","EP",
"","yd","","ts","","^q","","8w","oD","","ts","ts","ts","ts","ts","","","","",
"(Y","0u","(Y","0u","8wts","","8wts","","8wuf","oh","pj","shl","","q","4q","yP","yP","yP","yP","yP","8wts","","8wts","","8wuf","oh","pj",
"shl","","q","4q","yP","yP","yP","yP","yP","8w","oD","","ts","ts","ts","ts","ts","EP","","yd","","ts","","^q","","8w","oD",
"","ts","ts","ts","ts","ts","","","",""
	};

	/// <summary>
	/// First button number of the row group that the KTChuyenNguoc step moves to the bottom; with 1
	/// it is Button1–4.
	/// </summary>
	public int NhomBi = 1;

    public void ShareClick()
    {
		ClickS.Play();
		
		// The share intent is built in a coroutine, which waits for the end of the current frame
		// before calling into Android.
		StartCoroutine( ShareAndroidText() );
    }
    public void RateClick()
    {
		ClickS.Play();
        // Opens the game's store page through the market scheme, which is handled by the device's
        // store app.
        Application.OpenURL("market://details?id=YOUR_PACKAGE_ID");
    }
	/// <summary>
	/// Activates the Play Games platform, marks that the player chose to use it, and tries to sign
	/// in. Once signed in, it reports all six saved best scores and opens the leaderboard screen.
	/// </summary>
	public void TopClick()
	{
		ClickS.Play();
		GooglePlayGames.PlayGamesPlatform.Activate();
		// Saving PlayGame as 1 makes every later Awake try a silent sign-in while DaLogin is still
		// 0.
		PlayerPrefs.SetInt("PlayGame",1);
		Social.localUser.Authenticate((bool success) =>
		{
			if (success)
			{
				// DaLogin set to 1 turns on the achievement checks in Start and stops Awake from
				// signing in again.
				PlayerPrefs.SetInt("DaLogin",1);

				Social.ReportScore(PlayerPrefs.GetInt("HighScorePlay0"), "LEADERBOARD_ID_0", (bool success) => {
				});
				Social.ReportScore(PlayerPrefs.GetInt("HighScorePlay1"), "LEADERBOARD_ID_1", (bool success) => {
				});
				Social.ReportScore(PlayerPrefs.GetInt("HighScorePlay2"), "LEADERBOARD_ID_2", (bool success) => {
				});
				Social.ReportScore(PlayerPrefs.GetInt("HighScorePlay3"), "LEADERBOARD_ID_3", (bool success) => {
				});
				Social.ReportScore(PlayerPrefs.GetInt("HighScorePlay4"), "LEADERBOARD_ID_4", (bool success) => {
				});
				Social.ReportScore(PlayerPrefs.GetInt("HighScorePlay5"), "LEADERBOARD_ID_5", (bool success) => {
				});
				// The leaderboard opens right after the six reports are sent; their callbacks are
				// empty, so it does not wait for them or check their results.
				Social.ShowLeaderboardUI();
			}
		});
		
	}
	
	void Start()
	{
		// Resets the ad flag so that Update can show at most one interstitial this round.
		AdmobVNTIS._showBanner();
		kthienqc = false;
		
		// Speed scales with screen height against a 1920-pixel reference, and easy mode is faster;
		// on a 960-pixel-high screen this gives 825 in easy mode and 725 in hard mode.
		if (PlayerPrefs.GetInt("EasyMode") == 1)
		{
			Speed = 1650f*Screen.height/1920f;
		}
		else
		{
			Speed = 1450f*Screen.height/1920f;
		}
        // Rows start at the top of the song.
        BienChay = 0;
		BienChayMau = 3;
		
		// Paints all twenty cells empty first, so the black tiles painted further down are the
		// only live ones.
		for (int i=1; i<21; i++)
		{
			gox = GameObject.Find("Button"+i.ToString());
			imx = gox.GetComponent<Image>();
			imx.sprite = WhiteS;
		}
		
		// Achievements are reported only for a signed-in player. Each UnN flag is saved as soon as
		// its threshold is met, so each achievement is reported at most once, whatever its
		// callback returns.
		if (PlayerPrefs.GetInt("DaLogin") == 1)
		{
			// SoLanPlayNew was already raised by Awake for this round, so on the eleventh round
			// the count is 11 and passes the >10 test.
			if (PlayerPrefs.GetInt("Un1") == 0)
			{
				if (PlayerPrefs.GetInt("SoLanPlayNew") > 10)
				{
					PlayerPrefs.SetInt("Un1",1);
					Social.ReportProgress("ACHIEVEMENT_ID_1", 100.0f, (bool success) => {
					});
				}
			}
			if (PlayerPrefs.GetInt("Un2") == 0)
			{
				if (PlayerPrefs.GetInt("SoLanPlayNew") > 20)
				{
					PlayerPrefs.SetInt("Un2",1);
					Social.ReportProgress("ACHIEVEMENT_ID_2", 100.0f, (bool success) => {
					});
				}
			}
			if (PlayerPrefs.GetInt("Un3") == 0)
			{
				if (PlayerPrefs.GetInt("SoLanPlayNew") > 50)
				{
					PlayerPrefs.SetInt("Un3",1);
					Social.ReportProgress("ACHIEVEMENT_ID_3", 100.0f, (bool success) => {
					});
				}
			}
			if (PlayerPrefs.GetInt("Un4") == 0)
			{
				if (PlayerPrefs.GetInt("SoLanPlayNew") > 100)
				{
					PlayerPrefs.SetInt("Un4",1);
					Social.ReportProgress("ACHIEVEMENT_ID_4", 100.0f, (bool success) => {
					});
				}
			}
			if (PlayerPrefs.GetInt("Un5") == 0)
			{
				if (PlayerPrefs.GetInt("SoLanPlayNew") > 200)
				{
					PlayerPrefs.SetInt("Un5",1);
					Social.ReportProgress("ACHIEVEMENT_ID_5", 100.0f, (bool success) => {
					});
				}
			}
			if (PlayerPrefs.GetInt("Un6") == 0)
			{
				if (PlayerPrefs.GetInt("SoLanPlayNew") > 300)
				{
					PlayerPrefs.SetInt("Un6",1);
					Social.ReportProgress("ACHIEVEMENT_ID_6", 100.0f, (bool success) => {
					});
				}
			}
			if (PlayerPrefs.GetInt("Un7") == 0)
			{
				if (PlayerPrefs.GetInt("SoLanPlayNew") > 500)
				{
					PlayerPrefs.SetInt("Un7",1);
					Social.ReportProgress("ACHIEVEMENT_ID_7", 100.0f, (bool success) => {
					});
				}
			}
			// These two achievements look at the best scores under keys HighScorePlay0 and
			// HighScorePlay1 and trigger when either exceeds the threshold.
			if (PlayerPrefs.GetInt("Un8") == 0)
			{
				if (PlayerPrefs.GetInt("HighScorePlay0") > 300 || PlayerPrefs.GetInt("HighScorePlay1") > 300)
				{
					PlayerPrefs.SetInt("Un8",1);
					Social.ReportProgress("ACHIEVEMENT_ID_8", 100.0f, (bool success) => {
					});
				}
			}
			if (PlayerPrefs.GetInt("Un9") == 0)
			{
				if (PlayerPrefs.GetInt("HighScorePlay0") > 600 || PlayerPrefs.GetInt("HighScorePlay1") > 600)
				{
					PlayerPrefs.SetInt("Un9",1);
					Social.ReportProgress("ACHIEVEMENT_ID_9", 100.0f, (bool success) => {
					});
				}
			}
			// These use a default of 9999, so a key that was never saved cannot pass the below-300
			// or below-200 test; a stored score of 0 would pass.
			if (PlayerPrefs.GetInt("Un10") == 0)
			{
				if (PlayerPrefs.GetInt("HighScorePlay2", 9999) < 300 || PlayerPrefs.GetInt("HighScorePlay3", 9999) < 300)
				{
					PlayerPrefs.SetInt("Un10",1);
					Social.ReportProgress("ACHIEVEMENT_ID_10", 100.0f, (bool success) => {
					});
				}
			}
			if (PlayerPrefs.GetInt("Un11") == 0)
			{
				if (PlayerPrefs.GetInt("HighScorePlay2", 9999) < 200 || PlayerPrefs.GetInt("HighScorePlay3", 9999) < 200)
				{
					PlayerPrefs.SetInt("Un11",1);
					Social.ReportProgress("ACHIEVEMENT_ID_11", 100.0f, (bool success) => {
					});
				}
			}
		}
		
		
		// Only the play and guide canvases start visible; the wait, game-over and quit canvases
		// are turned on later by Update.
		CanWait = GameObject.Find("CanvasWait").GetComponent<Canvas>();
        CanWait.enabled = false;
        CanGO = GameObject.Find("CanvasGO").GetComponent<Canvas>();
        CanGO.enabled = false;
        CanPlay = GameObject.Find("CanvasPlay").GetComponent<Canvas>();
        CanPlay.enabled = true;
        CanGuide = GameObject.Find("CanvasGuide").GetComponent<Canvas>();
        CanGuide.enabled = true;
        CanQuit = GameObject.Find("CanvasQuit").GetComponent<Canvas>();
        CanQuit.enabled = false;

        textSong = GameObject.Find("TextSong").GetComponent<Text>();
		
		TextDM = GameObject.Find("TextDiamonds").GetComponent<Text>();
		
		// Shows the saved Diamonds total, which Update raises by the final score when the round
		// ends.
		TextDM.text = PlayerPrefs.GetInt("Diamonds").ToString();
		
        ImageGO = GameObject.Find("ImageGO");
        TextGO = GameObject.Find("TextGO");
		
		EasyGO = GameObject.Find("EasyGO");
        HardGO = GameObject.Find("HardGO");
		ScoreGO = GameObject.Find("ScoreGO");
		
		imi = ImageGO.GetComponent<Image>();
		imi.sprite = RedS;
		
		Text textMode = GameObject.Find("TextMode").GetComponent<Text>();
		// The mode decides both the label and which best-score key this round reads and writes.
		if (PlayerPrefs.GetInt("EasyMode") == 0)
		{
			textMode.text = "Tiles Hard";
			HIGHSCORE = "HighScorePlay5";
		}
		else
		{
			HIGHSCORE = "HighScorePlay4";
			textMode.text = "Tiles Easy";
		}
		
		
		
		Text textgo = EasyGO.GetComponent<Text>();
		textgo.text = "BEST SCORE: " + PlayerPrefs.GetInt(HIGHSCORE).ToString();
		
		textgo = ScoreGO.GetComponent<Text>();
		textgo.text = "";
		
		// The order of these components fixes the mapping below: 0 click, 1 finish, 2 fail, 3 new
		// best.
		Au = GetComponents<AudioSource>();
		
		// One starting black tile in each row group from 5–8 to 17–20; these stand for song rows 0
		// to 3, which is why Init forces those four rows to need one tap.
		GameObject.Find("Button6").GetComponent<Image>().sprite = BlackS;
		GameObject.Find("Button11").GetComponent<Image>().sprite = BlackS;
		GameObject.Find("Button14").GetComponent<Image>().sprite = BlackS;
		GameObject.Find("Button20").GetComponent<Image>().sprite = BlackS;
		
		// BaiChon 0 means pick at random among purchased songs; 1 to 15 pick that song directly.
		if (PlayerPrefs.GetInt("BaiChon") == 0)
		{
			SoBaiUnlock = 0;
			// Buy1 to Buy19 are counted, but the switch below only maps 1 to 15, so a purchased
			// number above 15 that comes up leaves BaiDuocChon unset.
			for (int i=1; i<20; i++)
			{
				if (PlayerPrefs.GetInt("Buy"+i.ToString()) == 1) {SoBaiUnlock++;}
			}
			
			// The int overload of Random.Range excludes its upper bound, so ranbai runs from 1 to
			// SoBaiUnlock. Example: with Buy2, Buy5 and Buy9 set, SoBaiUnlock is 3; if ranbai is
			// 2, the second loop stops at i = 5 and picks song 5.
			int ranbai = Random.Range(1, SoBaiUnlock+1);
			int dembai = 0;
			for (int i=1; i<20; i++)
			{
				if (PlayerPrefs.GetInt("Buy"+i.ToString()) == 1)
				{
					dembai++;
					
					if (dembai == ranbai){
						switch (i){
							case 1:BaiDuocChon = Bai1;textSong.text = TenBai1;break;
							case 2:BaiDuocChon = Bai2;textSong.text = TenBai2;break;
							case 3:BaiDuocChon = Bai3;textSong.text =TenBai3;break;
							case 4:BaiDuocChon = Bai4;textSong.text = TenBai4;break;
							case 5:BaiDuocChon = Bai5;textSong.text = TenBai5;break;
							case 6:BaiDuocChon = Bai6;textSong.text = TenBai6;break;
							case 7:BaiDuocChon = Bai7;textSong.text =TenBai7;break;
							case 8:BaiDuocChon = Bai8;textSong.text = TenBai8;break;
							case 9:BaiDuocChon = Bai9;textSong.text = TenBai9;break;
							case 10:BaiDuocChon = Bai10;textSong.text = TenBai10;break;
							case 11: BaiDuocChon = Bai11;textSong.text = TenBai11;break;
							case 12: BaiDuocChon = Bai12;textSong.text = TenBai12;break;
							case 13: BaiDuocChon = Bai13;textSong.text = TenBai13;break;
							case 14: BaiDuocChon = Bai14;textSong.text = TenBai14;break;
							case 15: BaiDuocChon = Bai15;textSong.text = TenBai15;break;
						}
					}
				}
			}
		}
		else if (PlayerPrefs.GetInt("BaiChon") == 1) {BaiDuocChon = Bai1;textSong.text = TenBai1;}
		else if (PlayerPrefs.GetInt("BaiChon") == 2) {BaiDuocChon = Bai2;textSong.text = TenBai2;}
		else if (PlayerPrefs.GetInt("BaiChon") == 3) {BaiDuocChon = Bai3;textSong.text = TenBai3;}
		else if (PlayerPrefs.GetInt("BaiChon") == 4) {BaiDuocChon = Bai4;textSong.text = TenBai4;}
		else if (PlayerPrefs.GetInt("BaiChon") == 5) {BaiDuocChon = Bai5;textSong.text = TenBai5;}
		else if (PlayerPrefs.GetInt("BaiChon") == 6) {BaiDuocChon = Bai6;textSong.text = TenBai6;}
		else if (PlayerPrefs.GetInt("BaiChon") == 7) {BaiDuocChon = Bai7;textSong.text = TenBai7;}
		else if (PlayerPrefs.GetInt("BaiChon") == 8) {BaiDuocChon = Bai8;textSong.text = TenBai8;}
		else if (PlayerPrefs.GetInt("BaiChon") == 9) {BaiDuocChon = Bai9;textSong.text = TenBai9;}
		else if (PlayerPrefs.GetInt("BaiChon") == 10) {BaiDuocChon = Bai10;textSong.text = TenBai10;}
		else if (PlayerPrefs.GetInt("BaiChon") == 11) {BaiDuocChon = Bai11;textSong.text = TenBai11;}
		else if (PlayerPrefs.GetInt("BaiChon") == 12) {BaiDuocChon = Bai12;textSong.text = TenBai12;}
		else if (PlayerPrefs.GetInt("BaiChon") == 13) {BaiDuocChon = Bai13;textSong.text = TenBai13;}
		else if (PlayerPrefs.GetInt("BaiChon") == 14) {BaiDuocChon = Bai14;textSong.text = TenBai14;}
		else if (PlayerPrefs.GetInt("BaiChon") == 15) {BaiDuocChon = Bai15;textSong.text = TenBai15;}

		// Init must run before the conversion below, because it sets the tap count from the raw
		// row length, one character per note.
		Init(BaiDuocChon);
		
		// Replaces each row with the codes of its characters, two digits per note, e.g. "*0W"
		// becomes "131620". BaiDuocChon refers to the chosen BaiN array, so that array itself is
		// rewritten.
		for (int i = 0; i < BaiDuocChon.Length; i++)
		{
			string tam = "";
			for (int j = 0; j < BaiDuocChon[i].Length; j++)
			{
				tam += CharToNum(BaiDuocChon[i][j]);
			}
			BaiDuocChon[i] = tam;
		}
		
		ClickS = Au[0];
		FinishS = Au[1];
		FailS = Au[2];
		HSS = Au[3];
		
		// A rest among song rows 1 to 3 clears the black tile that Start painted for it, so the
		// cells on screen match the song's opening rows.
		if (BaiDuocChon[1].Length == 0)
		{
			gox = GameObject.Find("Button11");
			imx = gox.GetComponent<Image>();
			imx.sprite = WhiteS;
		}
		if (BaiDuocChon[2].Length == 0)
		{
			gox = GameObject.Find("Button14");
			imx = gox.GetComponent<Image>();
			imx.sprite = WhiteS;
		}
		if (BaiDuocChon[3].Length == 0)
		{
			gox = GameObject.Find("Button20");
			imx = gox.GetComponent<Image>();
			imx.sprite = WhiteS;
		}
    }
	
	void Awake()
	{
		// Asks Unity for 80 frames per second.
		Application.targetFrameRate = 80;
		// 61 note slots, one per sound file loaded below; ChuyenMau only plays codes below
		// s.Length.
		s = new int[61];
		p = new int[61];
		
		// The Piano preference picks the sound set: 0 selects files prefixed "g", any other value
		// those prefixed "s".
		string loaiDan = "s";
		if (PlayerPrefs.GetInt("Piano") == 0) {loaiDan = "g";}
		
		// The sounds are loaded only once: the ids are saved under InitSound0 to InitSound60 and
		// DaLoadSound is set to 1, so a replay reloading this scene reads the ids back instead of
		// loading the files again.
		if (PlayerPrefs.GetInt("DaLoadSound") == 0)
		{
			// Creates a pool of 16 before the 61 load calls, which fill slots 0 to 60 from files
			// numbered 1 to 61.
			AndroidNativeAudio.makePool(16);
			for (int i=0; i<61; i++)
			{
				s[i] = AndroidNativeAudio.load(loaiDan + (i+1).ToString() + ".wav", false);
				PlayerPrefs.SetInt("InitSound" + i.ToString(),s[i]);
			}
			PlayerPrefs.SetInt("DaLoadSound",1);
		}
		else
		{
			// Reuses ids from an earlier load.
			for (int i=0; i<61;i++)
			{
				s[i] = PlayerPrefs.GetInt("InitSound" + i.ToString());
			}
		}
		
		if (PlayerPrefs.GetInt("EasyMode") == 1) {EasyM = true;}
		else {EasyM = false;}
		
		
		// The first four entries are fixed, then each later one is drawn from 1 to 4 (upper bound
		// excluded) and redrawn until it differs from the one before it.
		RanDArray = new int[101];
		RanDArray[0] = 2;RanDArray[1] = 3;RanDArray[2] = 2;RanDArray[3] = 4;
		PosRD = 3;
		for (int i = 4; i < 101; i++)
		{
			do
			{
				RanDArray[i] = Random.Range(1, 5);
			} while (RanDArray[i] == RanDArray[i - 1]);
		}
		// These two lines together keep the last entry away from 2 and different from entry 99: a
		// final 2 becomes 1, and if entry 99 is 1 the last entry becomes 3 so the new 1 cannot
		// repeat it.
		if (RanDArray[100] == 2) {RanDArray[100] = 1;}
		if (RanDArray[99] == 1) {RanDArray[100] = 3;}
		
        // kcc is measured here in Awake, before any cell has been moved in this scene.
        GameObject nutDuoi = GameObject.Find("Button100");
        GameObject nutTren = GameObject.Find("Button20");
        
        kcc =  nutTren.transform.position.y - nutDuoi.transform.position.y;
		
		// Button1 and Button5 are the first cells of two neighbouring row groups, so kc is one row
		// spacing.
		nutDuoi = GameObject.Find("Button1");
		Vt3Day1 = nutDuoi.transform.position;
		nutTren = GameObject.Find("Button5");
		kc = nutTren.transform.position.y - nutDuoi.transform.position.y;
		
		// DoDaiMin ends as the smallest Length among Bai1 to Bai7.
		if (DoDaiMin > Bai1.Length)
		{
			DoDaiMin = Bai1.Length;
		}
		
		if (DoDaiMin > Bai2.Length)
		{
			DoDaiMin = Bai2.Length;
		}
		
		if (DoDaiMin > Bai3.Length)
		{
			DoDaiMin = Bai3.Length;
		}
		if (DoDaiMin > Bai4.Length)
		{
			DoDaiMin = Bai4.Length;
		}
		if (DoDaiMin > Bai5.Length)
		{
			DoDaiMin = Bai5.Length;
		}
		if (DoDaiMin > Bai6.Length)
		{
			DoDaiMin = Bai6.Length;
		}
		if (DoDaiMin > Bai7.Length)
		{
			DoDaiMin = Bai7.Length;
		}
		// Keeps the screen on while this scene runs.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		// Silent sign-in only after the player has used the leaderboard button once and only while
		// no sign-in has been recorded.
		if (PlayerPrefs.GetInt("PlayGame") == 1)
		{
			if (PlayerPrefs.GetInt("DaLogin") == 0)
			{
				Social.localUser.Authenticate((bool success) =>
				{
					if (success)
					{
						PlayerPrefs.SetInt("DaLogin",1);
					}
				});
			}
		}
		// Awake runs before Start, so Start's play-count achievements already count this round.
		PlayerPrefs.SetInt("SoLanPlayNew",PlayerPrefs.GetInt("SoLanPlayNew")+1);
		
	}
	
	/// <summary>
	/// Builds MotHai from the raw song rows before they are converted. In hard mode a row with one
	/// character or none needs one tap and a row with two or more needs two; in easy mode every row
	/// needs one.
	/// </summary>
	void Init(string[] bdc)
	{
		DoDaiBai = bdc.Length;
        MotHai = new int[DoDaiBai];
		
		if (PlayerPrefs.GetInt("EasyMode") == 0)
		{
			for (int i = 0; i < DoDaiBai;i++)
			{
				// An empty rest row has length 0 and gets 1; its entry is rarely read because
				// FixBienChaySpace moves BienChay past empty rows.
				if (bdc[i].Length < 2)
				{
					MotHai[i] = 1;
				}
				else
				{
					MotHai[i] = 2;
				}
			}
			// Rows 0 to 3 match the four single black tiles painted in Start, so they need one tap
			// even when the song has chords there. The song must have at least four rows or these
			// writes throw.
			MotHai[0] = 1;MotHai[1] = 1;MotHai[2] = 1;MotHai[3] = 1;
		}
		else
		{
			for (int i=0; i<DoDaiBai; i++)
			{
				MotHai[i] = 1;
			}
		}
	}

    /// <summary>
    /// Tap on the first cell of the Button5–8 row group, sharing column flag Kt5 with Buttons 1, 9,
    /// 13 and 17. A black cell turns blue, scores and counts toward the row; any other sprite,
    /// including a cell already turned blue, ends the round with this cell blinking white. Then, if
    /// the round is still on, any black cell outside Buttons 5–8 lying lower than this cell is a
    /// skipped tile and ends the round, blinking black.
    /// </summary>
    public void Button5Click()
    {
        gox = GameObject.Find("Button5");
        imx = gox.GetComponent<Image>();
		// Runs before MotHai[BienChay] is read, so BienChay points at a row that has notes.
		FixBienChaySpace();
        if (BatDau && !KetThuc)
        {
            if (imx.sprite == BlackS)
            {
                imx.sprite = BlueS;
                Kt5 = true;
                CrScore++;
                int demxem = 1;
                if (Kt6) demxem++;
                if (Kt7) demxem++;
                if (Kt8) demxem++;

                // demxem counts this tap plus the columns already tapped in the same row. The row
                // is cleared only when demxem reaches the number of taps that row needs.
                if (demxem == MotHai[BienChay])
                {
                    ChuyenMau();
                    KTPhim1 = false;
                }
                else
                {
                    // First of two taps: Update ends the round if the second has not come within
                    // TGGiuaHaiPhim (0.2 s) of this moment.
                    KTPhim1 = true; TGPhim1 = Time.time;
                }
            }
            else
            {
                // Setting Speed to 0 and KetThuc to true stops the round; Update does the score,
                // sounds and canvases on its next frame.
                Speed = 0;
                KetThuc = true;
                BDDemBlink = Time.time;
                MauBiBlink = WhiteS;
                ButtonBiBlink = "Button5";
                PlayFail();
                KTBlink = true;
            }
        }
        if (!KetThuc)
        {
            // The tapped cell's own row group is left out so that the other black tile of a
            // two-tile row does not count as skipped.
            for (int i = 1; i < 21; i++)
            {
                if (i != 5 && i != 6 && i != 7 && i != 8)
                {
                    gox1 = GameObject.Find("Button" + i.ToString());
                    imx1 = gox1.GetComponent<Image>();
                    if (imx1.sprite == BlackS)
                    {
                        // gox is still the tapped cell, so the test reads: a black tile sits lower
                        // on screen than the cell just tapped.
                        if (gox.transform.position.y > gox1.transform.position.y && !KetThuc)
                        {
                            Speed = 0;
                            KetThuc = true;
                            BDDemBlink = Time.time;
                            MauBiBlink = BlackS;
                            ButtonBiBlink = "Button" + i.ToString();
                            PlayFail();
                            KTBlink = true;
                        }
                    }
                }

            }
        }

    }

    /// <summary>
    /// Tap on the second cell of the Button5–8 group (column flag Kt6). This is the only handler
    /// that starts a round: Start paints Button6 black for song row 0, and a tap while BienChay is
    /// 0 sets BatDau before the tap is judged, so the opening tap itself counts.
    /// </summary>
    public void Button6Click()
    {
        gox = GameObject.Find("Button6");
        imx = gox.GetComponent<Image>();
		FixBienChaySpace();
        // BienChay is 0 again after the song wraps, so a later tap here while on row 0 sets BatDau
        // again and hides the guide, which has no further effect.
        if (BienChay == 0)
        {
            BatDau = true;
            CanGuide.enabled = false;
        }
        if (BatDau && !KetThuc)
        {
            if (imx.sprite == BlackS)
            {
                imx.sprite = BlueS;
                Kt6 = true;
                CrScore++;
                int demxem = 1;
                if (Kt5) demxem++;
                if (Kt7) demxem++;
                if (Kt8) demxem++;

                if (demxem == MotHai[BienChay])
                {
                    ChuyenMau();
                    KTPhim1 = false;
                }
                else
                {
                    KTPhim1 = true; TGPhim1 = Time.time;
                }
            }
            else
            {
                Speed = 0;
                KetThuc = true;
                BDDemBlink = Time.time;
                MauBiBlink = WhiteS;
                ButtonBiBlink = "Button6";
                PlayFail();
                KTBlink = true;
            }
        }
        if (!KetThuc)
        {
            for (int i = 1; i < 21; i++)
            {
                if (i != 5 && i != 6 && i != 7 && i != 8)
                {
                    gox1 = GameObject.Find("Button" + i.ToString());
                    imx1 = gox1.GetComponent<Image>();
                    if (imx1.sprite == BlackS)
                    {
                        if (gox.transform.position.y > gox1.transform.position.y && !KetThuc)
                        {
                            Speed = 0;
                            KetThuc = true;
                            BDDemBlink = Time.time;
                            MauBiBlink = BlackS;
                            ButtonBiBlink = "Button" + i.ToString();
                            PlayFail();
                            KTBlink = true;
                        }
                    }
                }

            }
        }
    }

    /// <summary>
    /// Tap on the third cell of the Button5–8 group, setting column flag Kt7; the same checks as
    /// Button5Click apply.
    /// </summary>
    public void Button7Click()
    {
		FixBienChaySpace();
        gox = GameObject.Find("Button7");
        imx = gox.GetComponent<Image>();
        if (BatDau && !KetThuc)
        {
            if (imx.sprite == BlackS)
            {
                imx.sprite = BlueS;
                Kt7 = true;
                CrScore++;
                int demxem = 1;
                if (Kt5) demxem++;
                if (Kt6) demxem++;
                if (Kt8) demxem++;

                if (demxem == MotHai[BienChay])
                {
                    ChuyenMau();
                    KTPhim1 = false;
                }
                else
                {
                    KTPhim1 = true; TGPhim1 = Time.time;
                }
            }
            else
            {
                Speed = 0;
                KetThuc = true;
                BDDemBlink = Time.time;
                MauBiBlink = WhiteS;
                ButtonBiBlink = "Button7";
                PlayFail();
                KTBlink = true;
            }
        }
        if (!KetThuc)
        {
            for (int i = 1; i < 21; i++)
            {
                if (i != 5 && i != 6 && i != 7 && i != 8)
                {
                    gox1 = GameObject.Find("Button" + i.ToString());
                    imx1 = gox1.GetComponent<Image>();
                    if (imx1.sprite == BlackS)
                    {
                        if (gox.transform.position.y > gox1.transform.position.y && !KetThuc)
                        {
                            Speed = 0;
                            KetThuc = true;
                            BDDemBlink = Time.time;
                            MauBiBlink = BlackS;
                            ButtonBiBlink = "Button" + i.ToString();
                            PlayFail();
                            KTBlink = true;
                        }
                    }
                }

            }
        }
    }

    /// <summary>
    /// Tap on the fourth cell of the Button5–8 group, setting column flag Kt8; the tap count adds
    /// the other three column flags and clears the row when it reaches MotHai[BienChay].
    /// </summary>
    public void Button8Click()
    {
		FixBienChaySpace();
        gox = GameObject.Find("Button8");
        imx = gox.GetComponent<Image>();
        if (BatDau && !KetThuc)
        {
            if (imx.sprite == BlackS)
            {
                imx.sprite = BlueS;
                Kt8 = true;
                CrScore++;
                int demxem = 1;
                if (Kt5) demxem++;
                if (Kt7) demxem++;
                if (Kt6) demxem++;

                if (demxem == MotHai[BienChay])
                {
                    ChuyenMau();
                    KTPhim1 = false;
                }
                else
                {
                    KTPhim1 = true; TGPhim1 = Time.time;
                }
            }
            else
            {
                Speed = 0;
                KetThuc = true;
                BDDemBlink = Time.time;
                MauBiBlink = WhiteS;
                ButtonBiBlink = "Button8";
                PlayFail();
                KTBlink = true;
            }
        }
        if (!KetThuc)
        {
            for (int i = 1; i < 21; i++)
            {
                if (i != 5 && i != 6 && i != 7 && i != 8)
                {
                    gox1 = GameObject.Find("Button" + i.ToString());
                    imx1 = gox1.GetComponent<Image>();
                    if (imx1.sprite == BlackS)
                    {
                        if (gox.transform.position.y > gox1.transform.position.y && !KetThuc)
                        {
                            Speed = 0;
                            KetThuc = true;
                            BDDemBlink = Time.time;
                            MauBiBlink = BlackS;
                            ButtonBiBlink = "Button" + i.ToString();
                            PlayFail();
                            KTBlink = true;
                        }
                    }
                }

            }
        }
    }

    /// <summary>
    /// Tap on the first cell of the Button1–4 group (flag Kt5). The skipped-tile check leaves out
    /// Buttons 1–4 and looks at black cells in every other group lower than this cell.
    /// </summary>
    public void Button1Click()
    {
		FixBienChaySpace();
        gox = GameObject.Find("Button1");
        imx = gox.GetComponent<Image>();
        if (BatDau && !KetThuc)
        {
            if (imx.sprite == BlackS)
            {
                imx.sprite = BlueS;
                Kt5 = true;
                CrScore++;
                int demxem = 1;
                if (Kt6) demxem++;
                if (Kt7) demxem++;
                if (Kt8) demxem++;

                if (demxem == MotHai[BienChay])
                {
                    ChuyenMau();
                    KTPhim1 = false;
                }
                else
                {
                    KTPhim1 = true; TGPhim1 = Time.time;
                }
            }
            else
            {
                Speed = 0;
                KetThuc = true;
                BDDemBlink = Time.time;
                MauBiBlink = WhiteS;
                ButtonBiBlink = "Button1";
                PlayFail();
                KTBlink = true;
            }
        }
        if (!KetThuc)
        {
            for (int i = 1; i < 21; i++)
            {
                if (i != 1 && i != 2 && i != 3 && i != 4)
                {
                    gox1 = GameObject.Find("Button" + i.ToString());
                    imx1 = gox1.GetComponent<Image>();
                    if (imx1.sprite == BlackS)
                    {
                        if (gox.transform.position.y > gox1.transform.position.y && !KetThuc)
                        {
                            Speed = 0;
                            KetThuc = true;
                            BDDemBlink = Time.time;
                            MauBiBlink = BlackS;
                            ButtonBiBlink = "Button" + i.ToString();
                            PlayFail();
                            KTBlink = true;
                        }
                    }
                }

            }
        }

    }

    /// <summary>
    /// Tap on the second cell of the Button1–4 group (flag Kt6); a wrong tap blinks Button2 white.
    /// </summary>
    public void Button2Click()
    {
		FixBienChaySpace();
        gox = GameObject.Find("Button2");
        imx = gox.GetComponent<Image>();
        if (BatDau && !KetThuc)
        {
            if (imx.sprite == BlackS)
            {
                imx.sprite = BlueS;
                Kt6 = true;
                CrScore++;
                int demxem = 1;
                if (Kt5) demxem++;
                if (Kt7) demxem++;
                if (Kt8) demxem++;

                if (demxem == MotHai[BienChay])
                {
                    ChuyenMau();
                    KTPhim1 = false;
                }
                else
                {
                    KTPhim1 = true; TGPhim1 = Time.time;
                }
            }
            else
            {
                Speed = 0;
                KetThuc = true;
                BDDemBlink = Time.time;
                MauBiBlink = WhiteS;
                ButtonBiBlink = "Button2";
                PlayFail();
                KTBlink = true;
            }
        }
        if (!KetThuc)
        {
            for (int i = 1; i < 21; i++)
            {
                if (i != 1 && i != 2 && i != 3 && i != 4)
                {
                    gox1 = GameObject.Find("Button" + i.ToString());
                    imx1 = gox1.GetComponent<Image>();
                    if (imx1.sprite == BlackS)
                    {
                        if (gox.transform.position.y > gox1.transform.position.y && !KetThuc)
                        {
                            Speed = 0;
                            KetThuc = true;
                            BDDemBlink = Time.time;
                            MauBiBlink = BlackS;
                            ButtonBiBlink = "Button" + i.ToString();
                            PlayFail();
                            KTBlink = true;
                        }
                    }
                }

            }
        }
    }

    /// <summary>
    /// Tap on the third cell of the Button1–4 group (flag Kt7).
    /// </summary>
    public void Button3Click()
    {
		FixBienChaySpace();
        gox = GameObject.Find("Button3");
        imx = gox.GetComponent<Image>();
        if (BatDau && !KetThuc)
        {
            if (imx.sprite == BlackS)
            {
                imx.sprite = BlueS;
                Kt7 = true;
                CrScore++;
                int demxem = 1;
                if (Kt5) demxem++;
                if (Kt6) demxem++;
                if (Kt8) demxem++;

                if (demxem == MotHai[BienChay])
                {
                    ChuyenMau();
                    KTPhim1 = false;
                }
                else
                {
                    KTPhim1 = true; TGPhim1 = Time.time;
                }
            }
            else
            {
                Speed = 0;
                KetThuc = true;
                BDDemBlink = Time.time;
                MauBiBlink = WhiteS;
                ButtonBiBlink = "Button3";
                PlayFail();
                KTBlink = true;
            }
        }
        if (!KetThuc)
        {
            for (int i = 1; i < 21; i++)
            {
                if (i != 1 && i != 2 && i != 3 && i != 4)
                {
                    gox1 = GameObject.Find("Button" + i.ToString());
                    imx1 = gox1.GetComponent<Image>();
                    if (imx1.sprite == BlackS)
                    {
                        if (gox.transform.position.y > gox1.transform.position.y && !KetThuc)
                        {
                            Speed = 0;
                            KetThuc = true;
                            BDDemBlink = Time.time;
                            MauBiBlink = BlackS;
                            ButtonBiBlink = "Button" + i.ToString();
                            PlayFail();
                            KTBlink = true;
                        }
                    }
                }

            }
        }
    }

    /// <summary>
    /// Tap on the fourth cell of the Button1–4 group (flag Kt8).
    /// </summary>
    public void Button4Click()
    {
		FixBienChaySpace();
        gox = GameObject.Find("Button4");
        imx = gox.GetComponent<Image>();
        if (BatDau && !KetThuc)
        {
            if (imx.sprite == BlackS)
            {
                imx.sprite = BlueS;
                Kt8 = true;
                CrScore++;
                int demxem = 1;
                if (Kt5) demxem++;
                if (Kt7) demxem++;
                if (Kt6) demxem++;

                if (demxem == MotHai[BienChay])
                {
                    ChuyenMau();
                    KTPhim1 = false;
                }
                else
                {
                    KTPhim1 = true; TGPhim1 = Time.time;
                }
            }
            else
            {
                Speed = 0;
                KetThuc = true;
                BDDemBlink = Time.time;
                MauBiBlink = WhiteS;
                ButtonBiBlink = "Button4";
                PlayFail();
                KTBlink = true;
            }
        }
        if (!KetThuc)
        {
            for (int i = 1; i < 21; i++)
            {
                if (i != 1 && i != 2 && i != 3 && i != 4)
                {
                    gox1 = GameObject.Find("Button" + i.ToString());
                    imx1 = gox1.GetComponent<Image>();
                    if (imx1.sprite == BlackS)
                    {
                        if (gox.transform.position.y > gox1.transform.position.y && !KetThuc)
                        {
                            Speed = 0;
                            KetThuc = true;
                            BDDemBlink = Time.time;
                            MauBiBlink = BlackS;
                            ButtonBiBlink = "Button" + i.ToString();
                            PlayFail();
                            KTBlink = true;
                        }
                    }
                }

            }
        }

    }

    /// <summary>
    /// Tap on the first cell of the Button9–12 group (flag Kt5). Hard-mode example: on a row
    /// needing 2 taps, this tap gives demxem 1, so KTPhim1 starts the 0.2 s window; a tap on
    /// Button11 inside it finds Kt5 set, reaches 2 and calls ChuyenMau.
    /// </summary>
    public void Button9Click()
    {
		FixBienChaySpace();
        gox = GameObject.Find("Button9");
        imx = gox.GetComponent<Image>();
        if (BatDau && !KetThuc)
        {
            if (imx.sprite == BlackS)
            {
                imx.sprite = BlueS;
                Kt5 = true;
                CrScore++;
                int demxem = 1;
                if (Kt6) demxem++;
                if (Kt7) demxem++;
                if (Kt8) demxem++;

                if (demxem == MotHai[BienChay])
                {
                    ChuyenMau();
                    KTPhim1 = false;
                }
                else
                {
                    KTPhim1 = true; TGPhim1 = Time.time;
                }
            }
            else
            {
                Speed = 0;
                KetThuc = true;
                BDDemBlink = Time.time;
                MauBiBlink = WhiteS;
                ButtonBiBlink = "Button9";
                PlayFail();
                KTBlink = true;
            }
        }
        if (!KetThuc)
        {
            for (int i = 1; i < 21; i++)
            {
                if (i != 9 && i != 10 && i != 11 && i != 12)
                {
                    gox1 = GameObject.Find("Button" + i.ToString());
                    imx1 = gox1.GetComponent<Image>();
                    if (imx1.sprite == BlackS)
                    {
                        if (gox.transform.position.y > gox1.transform.position.y && !KetThuc)
                        {
                            Speed = 0;
                            KetThuc = true;
                            BDDemBlink = Time.time;
                            MauBiBlink = BlackS;
                            ButtonBiBlink = "Button" + i.ToString();
                            PlayFail();
                            KTBlink = true;
                        }
                    }
                }

            }
        }
    }

    /// <summary>
    /// Tap on the second cell of the Button9–12 group (flag Kt6); the same judging and skipped-tile
    /// check as the other handlers, with Buttons 9–12 excluded.
    /// </summary>
    public void Button10Click()
    {
		FixBienChaySpace();
        gox = GameObject.Find("Button10");
        imx = gox.GetComponent<Image>();
        if (BatDau && !KetThuc)
        {
            if (imx.sprite == BlackS)
            {
                imx.sprite = BlueS;
                Kt6 = true;
                CrScore++;
                int demxem = 1;
                if (Kt5) demxem++;
                if (Kt7) demxem++;
                if (Kt8) demxem++;

                if (demxem == MotHai[BienChay])
                {
                    ChuyenMau();
                    KTPhim1 = false;
                }
                else
                {
                    KTPhim1 = true; TGPhim1 = Time.time;
                }
            }
            else
            {
                Speed = 0;
                KetThuc = true;
                BDDemBlink = Time.time;
                MauBiBlink = WhiteS;
                ButtonBiBlink = "Button10";
                PlayFail();
                KTBlink = true;
            }
        }
        if (!KetThuc)
        {
            for (int i = 1; i < 21; i++)
            {
                if (i != 9 && i != 10 && i != 11 && i != 12)
                {
                    gox1 = GameObject.Find("Button" + i.ToString());
                    imx1 = gox1.GetComponent<Image>();
                    if (imx1.sprite == BlackS)
                    {
                        if (gox.transform.position.y > gox1.transform.position.y && !KetThuc)
                        {
                            Speed = 0;
                            KetThuc = true;
                            BDDemBlink = Time.time;
                            MauBiBlink = BlackS;
                            ButtonBiBlink = "Button" + i.ToString();
                            PlayFail();
                            KTBlink = true;
                        }
                    }
                }

            }
        }
    }

    /// <summary>
    /// Tap on the third cell of the Button9–12 group (flag Kt7); Start paints this cell black for
    /// song row 1 unless that row is a rest.
    /// </summary>
    public void Button11Click()
    {
		FixBienChaySpace();
        gox = GameObject.Find("Button11");
        imx = gox.GetComponent<Image>();
        if (BatDau && !KetThuc)
        {
            if (imx.sprite == BlackS)
            {
                imx.sprite = BlueS;
                Kt7 = true;
                CrScore++;
                int demxem = 1;
                if (Kt5) demxem++;
                if (Kt6) demxem++;
                if (Kt8) demxem++;

                if (demxem == MotHai[BienChay])
                {
                    ChuyenMau();
                    KTPhim1 = false;
                }
                else
                {
                    KTPhim1 = true; TGPhim1 = Time.time;
                }
            }
            else
            {
                Speed = 0;
                KetThuc = true;
                BDDemBlink = Time.time;
                MauBiBlink = WhiteS;
                ButtonBiBlink = "Button11";
                PlayFail();
                KTBlink = true;
            }
        }
        if (!KetThuc)
        {
            for (int i = 1; i < 21; i++)
            {
                if (i != 9 && i != 10 && i != 11 && i != 12)
                {
                    gox1 = GameObject.Find("Button" + i.ToString());
                    imx1 = gox1.GetComponent<Image>();
                    if (imx1.sprite == BlackS)
                    {
                        if (gox.transform.position.y > gox1.transform.position.y && !KetThuc)
                        {
                            Speed = 0;
                            KetThuc = true;
                            BDDemBlink = Time.time;
                            MauBiBlink = BlackS;
                            ButtonBiBlink = "Button" + i.ToString();
                            PlayFail();
                            KTBlink = true;
                        }
                    }
                }

            }
        }
    }

    /// <summary>
    /// Tap on the fourth cell of the Button9–12 group (flag Kt8).
    /// </summary>
    public void Button12Click()
    {
		FixBienChaySpace();
        gox = GameObject.Find("Button12");
        imx = gox.GetComponent<Image>();
        if (BatDau && !KetThuc)
        {
            if (imx.sprite == BlackS)
            {
                imx.sprite = BlueS;
                Kt8 = true;
                CrScore++;
                int demxem = 1;
                if (Kt5) demxem++;
                if (Kt7) demxem++;
                if (Kt6) demxem++;

                if (demxem == MotHai[BienChay])
                {
                    ChuyenMau();
                    KTPhim1 = false;
                }
                else
                {
                    KTPhim1 = true; TGPhim1 = Time.time;
                }
            }
            else
            {
                Speed = 0;
                KetThuc = true;
                BDDemBlink = Time.time;
                MauBiBlink = WhiteS;
                ButtonBiBlink = "Button12";
                PlayFail();
                KTBlink = true;
            }
        }
        if (!KetThuc)
        {
            for (int i = 1; i < 21; i++)
            {
                if (i != 9 && i != 10 && i != 11 && i != 12)
                {
                    gox1 = GameObject.Find("Button" + i.ToString());
                    imx1 = gox1.GetComponent<Image>();
                    if (imx1.sprite == BlackS)
                    {
                        if (gox.transform.position.y > gox1.transform.position.y && !KetThuc)
                        {
                            Speed = 0;
                            KetThuc = true;
                            BDDemBlink = Time.time;
                            MauBiBlink = BlackS;
                            ButtonBiBlink = "Button" + i.ToString();
                            PlayFail();
                            KTBlink = true;
                        }
                    }
                }

            }
        }

    }

    /// <summary>
    /// Tap on the first cell of the Button13–16 group (flag Kt5), with Buttons 13–16 left out of
    /// the skipped-tile check.
    /// </summary>
    public void Button13Click()
    {
		FixBienChaySpace();
        gox = GameObject.Find("Button13");
        imx = gox.GetComponent<Image>();
        if (BatDau && !KetThuc)
        {
            if (imx.sprite == BlackS)
            {
                imx.sprite = BlueS;
                Kt5 = true;
                CrScore++;
                int demxem = 1;
                if (Kt6) demxem++;
                if (Kt7) demxem++;
                if (Kt8) demxem++;

                if (demxem == MotHai[BienChay])
                {
                    ChuyenMau();
                    KTPhim1 = false;
                }
                else
                {
                    KTPhim1 = true; TGPhim1 = Time.time;
                }
            }
            else
            {
                Speed = 0;
                KetThuc = true;
                BDDemBlink = Time.time;
                MauBiBlink = WhiteS;
                ButtonBiBlink = "Button13";
                PlayFail();
                KTBlink = true;
            }
        }
        if (!KetThuc)
        {
            for (int i = 1; i < 21; i++)
            {
                if (i != 13 && i != 14 && i != 15 && i != 16)
                {
                    gox1 = GameObject.Find("Button" + i.ToString());
                    imx1 = gox1.GetComponent<Image>();
                    if (imx1.sprite == BlackS)
                    {
                        if (gox.transform.position.y > gox1.transform.position.y && !KetThuc)
                        {
                            Speed = 0;
                            KetThuc = true;
                            BDDemBlink = Time.time;
                            MauBiBlink = BlackS;
                            ButtonBiBlink = "Button" + i.ToString();
                            PlayFail();
                            KTBlink = true;
                        }
                    }
                }

            }
        }
    }

    /// <summary>
    /// Tap on the second cell of the Button13–16 group (flag Kt6); Start paints it black for song
    /// row 2 unless that row is a rest.
    /// </summary>
    public void Button14Click()
    {
		FixBienChaySpace();
        gox = GameObject.Find("Button14");
        imx = gox.GetComponent<Image>();
        if (BatDau && !KetThuc)
        {
            if (imx.sprite == BlackS)
            {
                imx.sprite = BlueS;
                Kt6 = true;
                CrScore++;
                int demxem = 1;
                if (Kt5) demxem++;
                if (Kt7) demxem++;
                if (Kt8) demxem++;

                if (demxem == MotHai[BienChay])
                {
                    ChuyenMau();
                    KTPhim1 = false;
                }
                else
                {
                    KTPhim1 = true; TGPhim1 = Time.time;
                }
            }
            else
            {
                Speed = 0;
                KetThuc = true;
                BDDemBlink = Time.time;
                MauBiBlink = WhiteS;
                ButtonBiBlink = "Button14";
                PlayFail();
                KTBlink = true;
            }
        }
        if (!KetThuc)
        {
            for (int i = 1; i < 21; i++)
            {
                if (i != 13 && i != 14 && i != 15 && i != 16)
                {
                    gox1 = GameObject.Find("Button" + i.ToString());
                    imx1 = gox1.GetComponent<Image>();
                    if (imx1.sprite == BlackS)
                    {
                        if (gox.transform.position.y > gox1.transform.position.y && !KetThuc)
                        {
                            Speed = 0;
                            KetThuc = true;
                            BDDemBlink = Time.time;
                            MauBiBlink = BlackS;
                            ButtonBiBlink = "Button" + i.ToString();
                            PlayFail();
                            KTBlink = true;
                        }
                    }
                }

            }
        }
    }

    /// <summary>
    /// Tap on the third cell of the Button13–16 group (flag Kt7).
    /// </summary>
    public void Button15Click()
    {
		FixBienChaySpace();
        gox = GameObject.Find("Button15");
        imx = gox.GetComponent<Image>();
        if (BatDau && !KetThuc)
        {
            if (imx.sprite == BlackS)
            {
                imx.sprite = BlueS;
                Kt7 = true;
                CrScore++;
                int demxem = 1;
                if (Kt5) demxem++;
                if (Kt6) demxem++;
                if (Kt8) demxem++;

                if (demxem == MotHai[BienChay])
                {
                    ChuyenMau();
                    KTPhim1 = false;
                }
                else
                {
                    KTPhim1 = true; TGPhim1 = Time.time;
                }
            }
            else
            {
                Speed = 0;
                KetThuc = true;
                BDDemBlink = Time.time;
                MauBiBlink = WhiteS;
                ButtonBiBlink = "Button15";
                PlayFail();
                KTBlink = true;
            }
        }
        if (!KetThuc)
        {
            for (int i = 1; i < 21; i++)
            {
                if (i != 13 && i != 14 && i != 15 && i != 16)
                {
                    gox1 = GameObject.Find("Button" + i.ToString());
                    imx1 = gox1.GetComponent<Image>();
                    if (imx1.sprite == BlackS)
                    {
                        if (gox.transform.position.y > gox1.transform.position.y && !KetThuc)
                        {
                            Speed = 0;
                            KetThuc = true;
                            BDDemBlink = Time.time;
                            MauBiBlink = BlackS;
                            ButtonBiBlink = "Button" + i.ToString();
                            PlayFail();
                            KTBlink = true;
                        }
                    }
                }

            }
        }
    }

    /// <summary>
    /// Tap on the fourth cell of the Button13–16 group (flag Kt8).
    /// </summary>
    public void Button16Click()
    {
		FixBienChaySpace();
        gox = GameObject.Find("Button16");
        imx = gox.GetComponent<Image>();
        if (BatDau && !KetThuc)
        {
            if (imx.sprite == BlackS)
            {
                imx.sprite = BlueS;
                Kt8 = true;
                CrScore++;
                int demxem = 1;
                if (Kt5) demxem++;
                if (Kt7) demxem++;
                if (Kt6) demxem++;

                if (demxem == MotHai[BienChay])
                {
                    ChuyenMau();
                    KTPhim1 = false;
                }
                else
                {
                    KTPhim1 = true; TGPhim1 = Time.time;
                }
            }
            else
            {
                Speed = 0;
                KetThuc = true;
                BDDemBlink = Time.time;
                MauBiBlink = WhiteS;
                ButtonBiBlink = "Button16";
                PlayFail();
                KTBlink = true;
            }
        }
        if (!KetThuc)
        {
            for (int i = 1; i < 21; i++)
            {
                if (i != 13 && i != 14 && i != 15 && i != 16)
                {
                    gox1 = GameObject.Find("Button" + i.ToString());
                    imx1 = gox1.GetComponent<Image>();
                    if (imx1.sprite == BlackS)
                    {
                        if (gox.transform.position.y > gox1.transform.position.y && !KetThuc)
                        {
                            Speed = 0;
                            KetThuc = true;
                            BDDemBlink = Time.time;
                            MauBiBlink = BlackS;
                            ButtonBiBlink = "Button" + i.ToString();
                            PlayFail();
                            KTBlink = true;
                        }
                    }
                }

            }
        }
    }

    /// <summary>
    /// Tap on the first cell of the Button17–20 group (flag Kt5), with Buttons 17–20 left out of
    /// the skipped-tile check.
    /// </summary>
    public void Button17Click()
    {
		FixBienChaySpace();
        gox = GameObject.Find("Button17");
        imx = gox.GetComponent<Image>();
        if (BatDau && !KetThuc)
        {
            if (imx.sprite == BlackS)
            {
                imx.sprite = BlueS;
                Kt5 = true;
                CrScore++;
                int demxem = 1;
                if (Kt6) demxem++;
                if (Kt7) demxem++;
                if (Kt8) demxem++;

                if (demxem == MotHai[BienChay])
                {
                    ChuyenMau();
                    KTPhim1 = false;
                }
                else
                {
                    KTPhim1 = true; TGPhim1 = Time.time;
                }
            }
            else
            {
                Speed = 0;
                KetThuc = true;
                BDDemBlink = Time.time;
                MauBiBlink = WhiteS;
                ButtonBiBlink = "Button17";
                PlayFail();
                KTBlink = true;
            }
        }
        if (!KetThuc)
        {
            for (int i = 1; i < 21; i++)
            {
                if (i != 17 && i != 18 && i != 19 && i != 20)
                {
                    gox1 = GameObject.Find("Button" + i.ToString());
                    imx1 = gox1.GetComponent<Image>();
                    if (imx1.sprite == BlackS)
                    {
                        if (gox.transform.position.y > gox1.transform.position.y && !KetThuc)
                        {
                            Speed = 0;
                            KetThuc = true;
                            BDDemBlink = Time.time;
                            MauBiBlink = BlackS;
                            ButtonBiBlink = "Button" + i.ToString();
                            PlayFail();
                            KTBlink = true;
                        }
                    }
                }

            }
        }
    }

    /// <summary>
    /// Tap on the second cell of the Button17–20 group (flag Kt6).
    /// </summary>
    public void Button18Click()
    {
		FixBienChaySpace();
        gox = GameObject.Find("Button18");
        imx = gox.GetComponent<Image>();
        if (BatDau && !KetThuc)
        {
            if (imx.sprite == BlackS)
            {
                imx.sprite = BlueS;
                Kt6 = true;
                CrScore++;
                int demxem = 1;
                if (Kt5) demxem++;
                if (Kt7) demxem++;
                if (Kt8) demxem++;

                if (demxem == MotHai[BienChay])
                {
                    ChuyenMau();
                    KTPhim1 = false;
                }
                else
                {
                    KTPhim1 = true; TGPhim1 = Time.time;
                }
            }
            else
            {
                Speed = 0;
                KetThuc = true;
                BDDemBlink = Time.time;
                MauBiBlink = WhiteS;
                ButtonBiBlink = "Button18";
                PlayFail();
                KTBlink = true;
            }
        }
        if (!KetThuc)
        {
            for (int i = 1; i < 21; i++)
            {
                if (i != 17 && i != 18 && i != 19 && i != 20)
                {
                    gox1 = GameObject.Find("Button" + i.ToString());
                    imx1 = gox1.GetComponent<Image>();
                    if (imx1.sprite == BlackS)
                    {
                        if (gox.transform.position.y > gox1.transform.position.y && !KetThuc)
                        {
                            Speed = 0;
                            KetThuc = true;
                            BDDemBlink = Time.time;
                            MauBiBlink = BlackS;
                            ButtonBiBlink = "Button" + i.ToString();
                            PlayFail();
                            KTBlink = true;
                        }
                    }
                }

            }
        }
    }

    /// <summary>
    /// Tap on the third cell of the Button17–20 group (flag Kt7).
    /// </summary>
    public void Button19Click()
    {
		FixBienChaySpace();
        gox = GameObject.Find("Button19");
        imx = gox.GetComponent<Image>();
        if (BatDau && !KetThuc)
        {
            if (imx.sprite == BlackS)
            {
                imx.sprite = BlueS;
                Kt7 = true;
                CrScore++;
                int demxem = 1;
                if (Kt5) demxem++;
                if (Kt6) demxem++;
                if (Kt8) demxem++;

                if (demxem == MotHai[BienChay])
                {
                    ChuyenMau();
                    KTPhim1 = false;
                }
                else
                {
                    KTPhim1 = true; TGPhim1 = Time.time;
                }
            }
            else
            {
                Speed = 0;
                KetThuc = true;
                BDDemBlink = Time.time;
                MauBiBlink = WhiteS;
                ButtonBiBlink = "Button19";
                PlayFail();
                KTBlink = true;
            }
        }
        if (!KetThuc)
        {
            for (int i = 1; i < 21; i++)
            {
                if (i != 17 && i != 18 && i != 19 && i != 20)
                {
                    gox1 = GameObject.Find("Button" + i.ToString());
                    imx1 = gox1.GetComponent<Image>();
                    if (imx1.sprite == BlackS)
                    {
                        if (gox.transform.position.y > gox1.transform.position.y && !KetThuc)
                        {
                            Speed = 0;
                            KetThuc = true;
                            BDDemBlink = Time.time;
                            MauBiBlink = BlackS;
                            ButtonBiBlink = "Button" + i.ToString();
                            PlayFail();
                            KTBlink = true;
                        }
                    }
                }

            }
        }
    }

    /// <summary>
    /// Tap on the fourth cell of the Button17–20 group (flag Kt8); Start paints it black for song
    /// row 3 unless that row is a rest.
    /// </summary>
    public void Button20Click()
    {
		FixBienChaySpace();
        gox = GameObject.Find("Button20");
        imx = gox.GetComponent<Image>();
        if (BatDau && !KetThuc)
        {
            if (imx.sprite == BlackS)
            {
                imx.sprite = BlueS;
                Kt8 = true;
                CrScore++;
                int demxem = 1;
                if (Kt5) demxem++;
                if (Kt6) demxem++;
                if (Kt7) demxem++;

                if (demxem == MotHai[BienChay])
                {
                    ChuyenMau();
                    KTPhim1 = false;
                }
                else
                {
                    KTPhim1 = true; TGPhim1 = Time.time;
                }
            }
            else
            {
                Speed = 0;
                KetThuc = true;
                BDDemBlink = Time.time;
                MauBiBlink = WhiteS;
                ButtonBiBlink = "Button20";
                PlayFail();
                KTBlink = true;
            }
        }
        if (!KetThuc)
        {
            for (int i = 1; i < 21; i++)
            {
                if (i != 17 && i != 18 && i != 19 && i != 20)
                {
                    gox1 = GameObject.Find("Button" + i.ToString());
                    imx1 = gox1.GetComponent<Image>();
                    if (imx1.sprite == BlackS)
                    {
                        if (gox.transform.position.y > gox1.transform.position.y && !KetThuc)
                        {
                            Speed = 0;
                            KetThuc = true;
                            BDDemBlink = Time.time;
                            MauBiBlink = BlackS;
                            ButtonBiBlink = "Button" + i.ToString();
                            PlayFail();
                            KTBlink = true;
                        }
                    }
                }

            }
        }
    }
	
	/// <summary>
	/// Moves BienChay past rest rows so the tap handlers read the tap count of, and ChuyenMau
	/// plays, a row that has notes.
	/// </summary>
	void FixBienChaySpace()
	{
		if (BaiDuocChon[BienChay] == "")
		{
			// The scan stops at index DoDaiBai-2. Example: rows 5 to 7 empty and row 8 not,
			// BienChay goes from 5 to 8; if the scan ends on an empty row the song restarts at row
			// 0.
			while ((BaiDuocChon[BienChay] == "") && (BienChay < DoDaiBai-2))
			{
				BienChay++;
			}
			if (BaiDuocChon[BienChay] == "")
			{
				BienChay = 0;
			}
		}
	}

    /// <summary>
    /// Makes the game-over step in Update run once per round.
    /// </summary>
    bool KTSetKetThuc;

    /// <summary>
    /// Called when a row's last needed tap lands. It plays every note of the current row, clears
    /// the column flags for the next row and advances BienChay, wrapping to 0 after the last row.
    /// </summary>
    void ChuyenMau()
    {
        // Each converted row holds two digits per note, so a row "131620" gives three notes: 13,
        // 16 and 20.
        for (int i = 0; i < BaiDuocChon[BienChay].Length / 2; i++)
        {
            int a = int.Parse(BaiDuocChon[BienChay].Substring(i * 2, 2));
			// Only codes below 61 have a loaded sound; "61", "62" and the "99" that CharToNum
			// gives for unmapped characters play nothing.
			if (a < s.Length) {p[a] = AndroidNativeAudio.play(s[a], 1f, -1, 1, 0, 1f);}
		}
        Kt5 = false; Kt6 = false; Kt7 = false; Kt8 = false;

        // Past the last row BienChay returns to 0, so the song loops and play goes on.
        if (BienChay < DoDaiBai-1)
        {
           BienChay++;
        }
        else
        {
            BienChay = 0;
        }


    }

    /// <summary>
    /// Shared by every loss path: writes the final score to ScoreGO and plays three notes together
    /// as the failure sound.
    /// </summary>
    void PlayFail()
    {
		Text textgo = ScoreGO.GetComponent<Text>();
		textgo.text = CrScore.ToString();
		
		p[10] = AndroidNativeAudio.play(s[10], 1f, -1, 1, 0, 1f);
		p[20] = AndroidNativeAudio.play(s[20], 1f, -1, 1, 0, 1f);
		p[30] = AndroidNativeAudio.play(s[30], 1f, -1, 1, 0, 1f);
    }

    /// <summary>
    /// Flashes a cell between RedS and the given sprite. (int)(Time.time * 10) changes every 0.1 s,
    /// so the colour flips ten times a second; at Time.time 3.47 the value is 34, even, so the cell
    /// shows mau.
    /// </summary>
    void BlinkB(string tenNut, Sprite mau)
    {
        bti = GameObject.Find(tenNut);
        imi = bti.GetComponent<Image>();
        if ((int)(Time.time * 10) % 2 == 1)
        {
            imi.sprite = RedS;
        }
        else
        {
            imi.sprite = mau;
        }
    }

    // Update is called once per frame
	void Update ()
    {
        // Runs once, on the first frame after any path sets KetThuc.
        if (KetThuc && !KTSetKetThuc)
        {
            KTSetKetThuc = true;
            CanGuide.enabled = false;
			// The whole round score is added to the saved Diamonds total, whether or not it is a
			// new best.
			PlayerPrefs.SetInt("Diamonds",PlayerPrefs.GetInt("Diamonds")+CrScore);
			
			TextDM.text = PlayerPrefs.GetInt("Diamonds").ToString();
			
            // Only a strictly higher score replaces the best; an equal score takes the else
            // branch.
            if (CrScore > PlayerPrefs.GetInt(HIGHSCORE))
            {
				imi = ImageGO.GetComponent<Image>();
				imi.sprite = GreenS;
                PlayerPrefs.SetInt(HIGHSCORE, CrScore);
                textnewbest = EasyGO.GetComponent<Text>();
                textnewbest.text = "NEW BEST SCORE";
                KTHighScore = true;
				
				Text textgo = ScoreGO.GetComponent<Text>();
				textgo.text = CrScore.ToString();
				
				HSS.Play();
            }
            else
            {
				imi = ImageGO.GetComponent<Image>();
				imi.sprite = RedS;
				
				Text textgo = EasyGO.GetComponent<Text>();
				textgo.text = "BEST SCORE: " + PlayerPrefs.GetInt(HIGHSCORE).ToString();
				
				textgo = ScoreGO.GetComponent<Text>();
				textgo.text = CrScore.ToString();
				
				FailS.Play();
			}
        }
        // Escape toggles the quit canvas. Time.timeScale 0 also freezes Time.time, so the two-tap
        // timer and the game-over timings stop while the dialog is open.
        if (Input.GetKeyDown (KeyCode.Escape))
        {
            ClickS.Play();
            if (!CanQuit.enabled)
            {
                CanQuit.enabled = true;
                Time.timeScale = 0f;
            }
            else
            {
                CanQuit.enabled = false;
                Time.timeScale = 1f;
            }
        }


        // Runs only for players whose DaNoAds flag is 0, measured from BDDemBlink.
        if ((KetThuc == true) && (PlayerPrefs.GetInt("DaNoAds") == 0))
        {
            // The wait canvas shows only if some frame lands between 0.8 s and 1.0 s after the
            // loss, and it is hidden again after 1.5 s.
            if ((Time.time - BDDemBlink > 0.8f) && (Time.time - BDDemBlink < 1.0f) && (!kthiencanwait)) { CanWait.enabled = true; kthiencanwait = true; }
            if ((Time.time - BDDemBlink > 1.5f) && (kthiencanwait)) { CanWait.enabled = false; kthiencanwait = false; }
            // The interstitial is requested once, 1.3 s after the loss, while the wait canvas is
            // up.
            if ((Time.time - BDDemBlink > 1.3f) && (!kthienqc)) { AdmobVNTIS_Interstitial._showInterstitialImmediately(); kthienqc = true; }
        }
        // After tgblink (1.5 s) the game-over canvas replaces the play canvas, while the cell
        // keeps blinking underneath.
        if (KTBlink == true)
        {
            BlinkB(ButtonBiBlink, MauBiBlink);
            if (Time.time - BDDemBlink > tgblink)
            {
                CanGO.enabled = true;
                CanPlay.enabled = false;
            }
        }

        // Gives a round that ends with KTBlink false the same 1.5 s delay before the game-over
        // canvas.
        if ((KetThuc == true) && (KTBlink == false))
        {
            if (Time.time - BDDemBlink > tgblink)
            {
                CanGO.enabled = true;
                CanPlay.enabled = false;
            }
        }
		
        // Timeout for a two-tile row: if the second tap has not arrived within TGGiuaHaiPhim, the
        // round ends.
        if (KTPhim1 == true)
        {
			if (Time.time - TGPhim1 > TGGiuaHaiPhim)
			{
				Speed = 0;
				// Picks the lowest black cell on screen as the one to blink; vtmin stays 1 if no
				// black cell is found.
				float minY = 99999f;
				int vtmin = 1;
				for (int i = 1; i < 21; i++)
				{
					gox = GameObject.Find("Button" + i.ToString());
					imx = gox.GetComponent<Image>();
					if (imx.sprite == BlackS)
					{
						if (gox.transform.position.y < minY)
						{
							minY = gox.transform.position.y;
							vtmin = i;
						}
					}
				}
				KTPhim1 = false;
				ButtonBiBlink = "Button" + vtmin.ToString();
				MauBiBlink = BlackS;
				BDDemBlink = Time.time;
				KTBlink = true;
				
				PlayFail();
				KetThuc = true;
			}
        }
		
		// Shifts all twenty cells up by one row spacing, then places the NhomBi group at Button1's
		// starting height and blanks it, and ends the round with the blink and failure sound.
		if (KTChuyenNguoc)
		{
			for (int i = 1; i < 21; i++)
			{
				gox = GameObject.Find("Button" + i.ToString());
				Vector3 vt3tam = gox.transform.position;
				vt3tam.y += kc;
				gox.transform.position = vt3tam;
			}
			// NhomBi must lie between 1 and 17 so that all four names
			// Button{NhomBi}…Button{NhomBi+3} exist.
			for (int i = NhomBi; i < NhomBi+4; i++)
			{
				gox = GameObject.Find("Button" + i.ToString());
				Vt3Tam = gox.transform.position;
				Vt3Tam.y = Vt3Day1.y;
				gox.transform.position = Vt3Tam;
				imx = gox.GetComponent<Image>();
				imx.sprite = WhiteS;
			}
			KTChuyenNguoc = false;
			KetThuc = true;
            BDDemBlink = Time.time;
            KTBlink = true;
            PlayFail();
			
		}

        if (KTHighScore)
        {
			// The alpha follows a sine of time times 40, so the new-best text pulses several times
			// per second.
			textnewbest.color = new Color(textnewbest.color.r,textnewbest.color.g,textnewbest.color.b,Mathf.Sin(Time.time * 40));
        }
    }

    /// <summary>
    /// Maps one song character to a two-digit note code: the 63 characters in this chain get "00"
    /// to "62" in order and any other character gets "99". Start applies it to every character, so
    /// a row of n notes becomes 2n digits that ChuyenMau reads in pairs; 'Q','e','T' give "182125".
    /// </summary>
    public string CharToNum(char c)
    {
        string x = "";
        if (c == '1') { x = "00"; }
        else if (c == '!') { x = "01"; }
        else if (c == '2') { x = "02"; }
        else if (c == '@') { x = "03"; }
        else if (c == '3') { x = "04"; }
        else if (c == '4') { x = "05"; }
        else if (c == '$') { x = "06"; }
        else if (c == '5') { x = "07"; }
        else if (c == '%') { x = "08"; }
        else if (c == '6') { x = "09"; }
        else if (c == '^') { x = "10"; }
        else if (c == '7') { x = "11"; }
        else if (c == '8') { x = "12"; }
        else if (c == '*') { x = "13"; }
        else if (c == '9') { x = "14"; }
        else if (c == '(') { x = "15"; }
        else if (c == '0') { x = "16"; }
        else if (c == 'q') { x = "17"; }
        else if (c == 'Q') { x = "18"; }
        else if (c == 'w') { x = "19"; }
        else if (c == 'W') { x = "20"; }
        else if (c == 'e') { x = "21"; }
        else if (c == 'E') { x = "22"; }
        else if (c == 'r') { x = "23"; }
        else if (c == 't') { x = "24"; }
        else if (c == 'T') { x = "25"; }
        else if (c == 'y') { x = "26"; }
        else if (c == 'Y') { x = "27"; }
        else if (c == 'u') { x = "28"; }
        else if (c == 'i') { x = "29"; }
        else if (c == 'I') { x = "30"; }
        else if (c == 'o') { x = "31"; }
        else if (c == 'O') { x = "32"; }
        else if (c == 'p') { x = "33"; }
        else if (c == 'P') { x = "34"; }
        else if (c == 'a') { x = "35"; }
        else if (c == 's') { x = "36"; }
        else if (c == 'S') { x = "37"; }
        else if (c == 'd') { x = "38"; }
        else if (c == 'D') { x = "39"; }
        else if (c == 'f') { x = "40"; }
        else if (c == 'g') { x = "41"; }
        else if (c == 'G') { x = "42"; }
        else if (c == 'h') { x = "43"; }
        else if (c == 'H') { x = "44"; }
        else if (c == 'j') { x = "45"; }
        else if (c == 'J') { x = "46"; }
        else if (c == 'k') { x = "47"; }
        else if (c == 'l') { x = "48"; }
        else if (c == 'L') { x = "49"; }
        else if (c == 'z') { x = "50"; }
        else if (c == 'Z') { x = "51"; }
        else if (c == 'x') { x = "52"; }
        else if (c == 'c') { x = "53"; }
        else if (c == 'C') { x = "54"; }
        else if (c == 'v') { x = "55"; }
        else if (c == 'V') { x = "56"; }
        else if (c == 'b') { x = "57"; }
        else if (c == 'B') { x = "58"; }
        else if (c == 'n') { x = "59"; }
        else if (c == 'm') { x = "60"; }
        else if (c == 'M') { x = "61"; }
        else if (c == '?') { x = "62"; }
        else x = "99";
        return x;
    }
    /// <summary>
    /// Plays the single note for a character in the same order as CharToNum, so PlayPiano('e')
    /// plays s[21] and keeps the result in p[21]; a character with no case plays nothing.
    /// </summary>
    void PlayPiano(char C)
    {

        switch (C)
        {
            case '1': p[0] = AndroidNativeAudio.play(s[0], 1f, -1, 1, 0, 1f); break;
            case '!': p[1] = AndroidNativeAudio.play(s[1], 1f, -1, 1, 0, 1f); break;
            case '2': p[2] = AndroidNativeAudio.play(s[2], 1f, -1, 1, 0, 1f); break;
            case '@': p[3] = AndroidNativeAudio.play(s[3], 1f, -1, 1, 0, 1f); break;
            case '3': p[4] = AndroidNativeAudio.play(s[4], 1f, -1, 1, 0, 1f); break;
            case '4': p[5] = AndroidNativeAudio.play(s[5], 1f, -1, 1, 0, 1f); break;
            case '$': p[6] = AndroidNativeAudio.play(s[6], 1f, -1, 1, 0, 1f); break;
            case '5': p[7] = AndroidNativeAudio.play(s[7], 1f, -1, 1, 0, 1f); break;
            case '%': p[8] = AndroidNativeAudio.play(s[8], 1f, -1, 1, 0, 1f); break;
            case '6': p[9] = AndroidNativeAudio.play(s[9], 1f, -1, 1, 0, 1f); break;
            case '^': p[10] = AndroidNativeAudio.play(s[10], 1f, -1, 1, 0, 1f); break;
            case '7': p[11] = AndroidNativeAudio.play(s[11], 1f, -1, 1, 0, 1f); break;
            case '8': p[12] = AndroidNativeAudio.play(s[12], 1f, -1, 1, 0, 1f); break;
            case '*': p[13] = AndroidNativeAudio.play(s[13], 1f, -1, 1, 0, 1f); break;
            case '9': p[14] = AndroidNativeAudio.play(s[14], 1f, -1, 1, 0, 1f); break;
            case '(': p[15] = AndroidNativeAudio.play(s[15], 1f, -1, 1, 0, 1f); break;
            case '0': p[16] = AndroidNativeAudio.play(s[16], 1f, -1, 1, 0, 1f); break;
            case 'q': p[17] = AndroidNativeAudio.play(s[17], 1f, -1, 1, 0, 1f); break;
            case 'Q': p[18] = AndroidNativeAudio.play(s[18], 1f, -1, 1, 0, 1f); break;
            case 'w': p[19] = AndroidNativeAudio.play(s[19], 1f, -1, 1, 0, 1f); break;
            case 'W': p[20] = AndroidNativeAudio.play(s[20], 1f, -1, 1, 0, 1f); break;
            case 'e': p[21] = AndroidNativeAudio.play(s[21], 1f, -1, 1, 0, 1f); break;
            case 'E': p[22] = AndroidNativeAudio.play(s[22], 1f, -1, 1, 0, 1f); break;
            case 'r': p[23] = AndroidNativeAudio.play(s[23], 1f, -1, 1, 0, 1f); break;
            case 't': p[24] = AndroidNativeAudio.play(s[24], 1f, -1, 1, 0, 1f); break;
            case 'T': p[25] = AndroidNativeAudio.play(s[25], 1f, -1, 1, 0, 1f); break;
            case 'y': p[26] = AndroidNativeAudio.play(s[26], 1f, -1, 1, 0, 1f); break;
            case 'Y': p[27] = AndroidNativeAudio.play(s[27], 1f, -1, 1, 0, 1f); break;
            case 'u': p[28] = AndroidNativeAudio.play(s[28], 1f, -1, 1, 0, 1f); break;
            case 'i': p[29] = AndroidNativeAudio.play(s[29], 1f, -1, 1, 0, 1f); break;
            case 'I': p[30] = AndroidNativeAudio.play(s[30], 1f, -1, 1, 0, 1f); break;
            case 'o': p[31] = AndroidNativeAudio.play(s[31], 1f, -1, 1, 0, 1f); break;
            case 'O': p[32] = AndroidNativeAudio.play(s[32], 1f, -1, 1, 0, 1f); break;
            case 'p': p[33] = AndroidNativeAudio.play(s[33], 1f, -1, 1, 0, 1f); break;
            case 'P': p[34] = AndroidNativeAudio.play(s[34], 1f, -1, 1, 0, 1f); break;
            case 'a': p[35] = AndroidNativeAudio.play(s[35], 1f, -1, 1, 0, 1f); break;
            case 's': p[36] = AndroidNativeAudio.play(s[36], 1f, -1, 1, 0, 1f); break;
            case 'S': p[37] = AndroidNativeAudio.play(s[37], 1f, -1, 1, 0, 1f); break;
            case 'd': p[38] = AndroidNativeAudio.play(s[38], 1f, -1, 1, 0, 1f); break;
            case 'D': p[39] = AndroidNativeAudio.play(s[39], 1f, -1, 1, 0, 1f); break;
            case 'f': p[40] = AndroidNativeAudio.play(s[40], 1f, -1, 1, 0, 1f); break;
            case 'g': p[41] = AndroidNativeAudio.play(s[41], 1f, -1, 1, 0, 1f); break;
            case 'G': p[42] = AndroidNativeAudio.play(s[42], 1f, -1, 1, 0, 1f); break;
            case 'h': p[43] = AndroidNativeAudio.play(s[43], 1f, -1, 1, 0, 1f); break;
            case 'H': p[44] = AndroidNativeAudio.play(s[44], 1f, -1, 1, 0, 1f); break;
            case 'j': p[45] = AndroidNativeAudio.play(s[45], 1f, -1, 1, 0, 1f); break;
            case 'J': p[46] = AndroidNativeAudio.play(s[46], 1f, -1, 1, 0, 1f); break;
            case 'k': p[47] = AndroidNativeAudio.play(s[47], 1f, -1, 1, 0, 1f); break;
            case 'l': p[48] = AndroidNativeAudio.play(s[48], 1f, -1, 1, 0, 1f); break;
            case 'L': p[49] = AndroidNativeAudio.play(s[49], 1f, -1, 1, 0, 1f); break;
            case 'z': p[50] = AndroidNativeAudio.play(s[50], 1f, -1, 1, 0, 1f); break;
            case 'Z': p[51] = AndroidNativeAudio.play(s[51], 1f, -1, 1, 0, 1f); break;
            case 'x': p[52] = AndroidNativeAudio.play(s[52], 1f, -1, 1, 0, 1f); break;
            case 'c': p[53] = AndroidNativeAudio.play(s[53], 1f, -1, 1, 0, 1f); break;
            case 'C': p[54] = AndroidNativeAudio.play(s[54], 1f, -1, 1, 0, 1f); break;
            case 'v': p[55] = AndroidNativeAudio.play(s[55], 1f, -1, 1, 0, 1f); break;
            case 'V': p[56] = AndroidNativeAudio.play(s[56], 1f, -1, 1, 0, 1f); break;
            case 'b': p[57] = AndroidNativeAudio.play(s[57], 1f, -1, 1, 0, 1f); break;
            case 'B': p[58] = AndroidNativeAudio.play(s[58], 1f, -1, 1, 0, 1f); break;
            case 'n': p[59] = AndroidNativeAudio.play(s[59], 1f, -1, 1, 0, 1f); break;
            case 'm': p[60] = AndroidNativeAudio.play(s[60], 1f, -1, 1, 0, 1f); break;
            case 'M': p[61] = AndroidNativeAudio.play(s[61], 1f, -1, 1, 0, 1f); break;
            case '?': p[62] = AndroidNativeAudio.play(s[62], 1f, -1, 1, 0, 1f); break;
        }

    }

    /// <summary>
    /// Closes the quit dialog and restarts time, the same as a second Escape press.
    /// </summary>
    public void ResumeClick()
    {
		ClickS.Play();
        Time.timeScale = 1f;
        CanQuit.enabled = false;
    }

    public void MoreGameClick()
    {
		ClickS.Play();
        // Opens the developer's store listing in the browser or store app.
        Application.OpenURL("https://play.google.com/store/apps/developer?id=zalvaZo+Games");
    }

    /// <summary>
    /// Leaving for the menu unloads all 61 sounds and releases the pool, unlike RePlayClick, which
    /// keeps them for Awake to reuse through the ids saved in PlayerPrefs.
    /// </summary>
    public void HomeClick()
    {
		for (int i=0;i<61;i++)
		{
			AndroidNativeAudio.unload(s[i]);
		}
		AndroidNativeAudio.releasePool();
		
		ClickS.Play();
        // Restores time first, in case the quit dialog had paused it, before loading the menu
        // scene.
        Time.timeScale = 1f;
        SceneManager.LoadScene("Menu");
    }

    public void RePlayClick()
    {
		ClickS.Play();
        Time.timeScale = 1f;
        // Reloading the scene builds a fresh instance of this class, so every field, including the
        // song array rewritten in Start, starts over.
        SceneManager.LoadScene("Play3");
    }

    public void QuitClick()
    {
        Application.Quit();
    }

	private IEnumerator ShareAndroidText() 
	{
	    // Waits for the end of the current frame before any Android call.
	    yield return new WaitForEndOfFrame();
	 
	    // Builds an ACTION_SEND intent of type text/plain that carries the subject and body fields
	    // as extras.
	    AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
	    AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
	    intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
	     
	    intentObject.Call<AndroidJavaObject>("setType", "text/plain");
	    intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), subject);
	    intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), body);
	     
	    AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
	    AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
	    // Wraps the intent in a system chooser titled "Share Via" and starts it from Unity's
	    // current activity, so the player picks the app that receives the text.
	    AndroidJavaObject jChooser = intentClass.CallStatic<AndroidJavaObject>("createChooser", intentObject, "Share Via");
	    currentActivity.Call("startActivity", jChooser);
	}

}
