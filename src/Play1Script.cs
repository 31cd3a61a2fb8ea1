/*
 * Runs one round of a tile-tapping game on twenty UI buttons arranged as five groups of four.
 * Awake loads 61 sound samples, caches their IDs in PlayerPrefs and measures button spacing. Start
 * picks a song, works out how many taps each song row needs, then rewrites the rows as two-digit
 * sample codes. Button1Click to Button20Click score taps on black tiles. Once a row is complete
 * they call ChuyenMau, which plays the row and advances BienChay. A wrong tap, a missing second
 * tap or KTChuyenNguoc sets KetThuc; Update then settles the score once, blinks the losing tile
 * and shows the game-over canvas.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;

public class Play1Script : MonoBehaviour
{
/// <summary>
/// BlackS marks a tile waiting to be tapped, BlueS a tapped one and WhiteS an empty one. Every hit
/// test in the click handlers compares an Image's sprite with BlackS, so the sprite itself is the
/// tile's state.
/// </summary>
public Sprite BlackS;
	public Sprite WhiteS;
	public Sprite TranS;
	public Sprite BlueS;
	/// <summary>
	/// RedS is the lose colour. ImageGO starts red, BlinkB flashes the losing tile with it, and
	/// Update keeps it on ImageGO unless a new best score swaps in GreenS.
	/// </summary>
	public Sprite RedS;
	public Sprite GreenS;
	GameObject bti;//bien tam
	GameObject ImageGO;
	GameObject TextGO;
	GameObject EasyGO;
	GameObject HardGO;
	GameObject ScoreGO;
	Image imi;//bien tam
	Image imj;//bien tam
	/// <summary>
	/// gox, gox1, imx and imx1 are scratch lookups shared by every handler and by Update. Each use
	/// assigns them again before reading, so their values carry nothing from one call to the next.
	/// </summary>
	GameObject gox;//bien tam
	GameObject gox1;//bien tam
	Image imx;//bien tam
	Image imx1;//bien tam

	/// <summary>
	/// Start takes these four from Au[0] to Au[3], so they depend on the order of the AudioSource
	/// components on this object.
	/// </summary>
	AudioSource ClickS;
	AudioSource FinishS;
	AudioSource FailS;
	AudioSource HSS;
	Text textSong;

	float TGChuyenMau;
	Canvas CanGO;
	Canvas CanPlay;
	Canvas CanGuide;
	Canvas CanQuit;
	Canvas CanWait;
	AudioSource[] Au;
	/// <summary>
	/// It is set by a tap that leaves a two-tap row half done. It is cleared when the row completes
	/// or when Update's timeout ends the run.
	/// </summary>
	bool KTPhim1;//dang nhan phim 1
	/// <summary>
	/// Time.time of that first tap; Update measures TGGiuaHaiPhim from it.
	/// </summary>
	float TGPhim1;
	bool KTHighScore;//kiem tra xem co highscore moi khong

	/// <summary>
	/// Init fills MotHai with one entry per song row: how many tiles must be tapped before
	/// ChuyenMau plays that row.
	/// </summary>
	public int[] MotHai;// 1 hoac 2 so mau moi chuyen mau
	/// <summary>
	/// Row count of the chosen song, set by Init; ChuyenMau wraps BienChay back to 0 after index
	/// DoDaiBai - 1.
	/// </summary>
	public int DoDaiBai;
	/// <summary>
	/// It starts at 9999 so the first comparison in Awake always lowers it, and it ends as the
	/// shortest length among Bai1 to Bai7.
	/// </summary>
	private int DoDaiMin = 9999;
	/// <summary>
	/// Index of the song row that the next completed tap set plays; it also indexes MotHai. While
	/// it is 0, Button6Click can set BatDau.
	/// </summary>
	public int BienChay;// bien chinh xac dinh simoi duoc ;y

	/// <summary>
	/// Two-tap window in seconds: after the first tile of a two-tap row, the second must come
	/// within this time.
	/// </summary>
	float TGGiuaHaiPhim = 0.2f;

	float DemBlink;
	/// <summary>
	/// Time.time at the moment the run ended; the blink, wait canvas, interstitial and game-over
	/// timers in Update all measure from it.
	/// </summary>
	public float BDDemBlink;
	bool KTBlink;
	/// <summary>
	/// BlinkB alternates the named button between RedS and this sprite. A tap on a non-black tile
	/// blinks WhiteS, and a black tile left behind blinks BlackS.
	/// </summary>
	public string ButtonBiBlink;
	public Sprite MauBiBlink;
	public int BienChayMau = 3;
	/// <summary>
	/// Gains one per black tile tapped, so a two-tap row is worth 2. On loss it is added to
	/// Diamonds and compared with the stored best.
	/// </summary>
	public int CrScore;
	/// <summary>
	/// BatDau gates all scoring and is set only by Button6Click while BienChay is 0. Once KetThuc
	/// is true, every scoring and fail branch in the handlers is blocked.
	/// </summary>
	public bool BatDau;
	public bool KetThuc;
	public float TongTG;
	/// <summary>
	/// Public flag raised from outside this class; Update handles it on its next frame and clears
	/// it.
	/// </summary>
	public bool KTChuyenNguoc;
	/// <summary>
	/// Tap flags for the four positions of a group, shared by all five groups: the first button of
	/// each group sets Kt5, the second Kt6, the third Kt7 and the fourth Kt8. ChuyenMau clears all
	/// four.
	/// </summary>
	public bool Kt5;
	public bool Kt6;
	public bool Kt7;
	public bool Kt8;
	/// <summary>
	/// Vertical distance from Button100 to Button20, measured once in Awake. It is public and not
	/// read again in this class.
	/// </summary>
	public float kcc;
	/// <summary>
	/// Set to 3 in Awake, the index of the last of the four fixed RanDArray entries.
	/// </summary>
	public int PosRD = 3;// Bien chay cua mang


	public int[] RanDArray;
	/// <summary>
	/// PlayerPrefs key for the best score of the current mode; Start switches it to HighScorePlay0
	/// in easy mode.
	/// </summary>
	string HIGHSCORE = "HighScorePlay1";
	/// <summary>
	/// Seconds between the end of a run and the switch to the game-over canvas.
	/// </summary>
	float tgblink = 1.5f;


	Text textnewbest;

	Vector3 Vt3Tam1;//bien tam
	Vector3 Vt3Tam;//bien tam
	/// <summary>
	/// Measured from Button1 to Button5 in Awake; Update adds it to every button's y when it
	/// handles KTChuyenNguoc.
	/// </summary>
	float kc;//khoang cach theo y cua 2 nut


	/// <summary>
	/// Subject and body of the text that ShareAndroidText passes to the share chooser.
	/// </summary>
	string subject = "Ariana Endless Tiles";
	string body = "Get Ariana Endless Tiles On GooglePlay: https://play.google.com/store/apps/details?id=qhpgames.arianagrandepianotiles";

	/// <summary>
	/// Fifteen songs, each made of a title shown in TextSong and an array of rows. A row is a
	/// string of characters that CharToNum maps to sample codes, or empty for a row with no note.
	/// In hard mode the row's character count also sets its tap count.
	/// </summary>
	string TenBai1 = "Side To Side";
	string[] Bai1 = new string[]{"T", "I", "I", "p", "", "p", "a", "QeT", "", "", "", "QeT", "", "", "", "*0W", "T", "I", "I", "0Wrp", "", "p", "a", "QeTS", "", "", "", "QeT", "", "", "", "*0W", "", "", "", "0Wr", "p", "a", "S", "9Qea", "S", "p", "I", "9Qeu", "u", "O", "I", "0Wru", "u", "O", "I", "0Wru", "", "I", "", "", "QeT", "", "", "", "QeT", "", "", "", "QeT", "u", "u", "u", "u", "u", "$e", "", "", "*", "Qe", "Q", "*y", "u", "@Wy", "y", "y", "@y", "rI", "", "3u", "u", "$eu", "u", "", "*", "Qe", "Q", "*y", "u", "@Wy", "y", "y", "@y", "rI", "", "3u", "u", "2eu", "u", "", "6", "9e", "9", "6y", "y", "3Wy", "y", "y", "7y", "W", "0y", "7", "0QT", "$", "e", "", "*", "Qe", "Q", "*", "", "!e", "", "", "@u", "eu", "u", "3u", "u", "$e", "", "", "*", "Qe", "Q", "*y", "u", "@Wy", "y", "y", "@y", "rI", "", "3u", "u", "ue$", "u", "", "*", "Qe", "Q", "*y", "u", "@Wy", "y", "y", "@y", "rI", "", "3u", "u", "2eu", "u", "", "6", "9e", "9", "6y", "y", "3Wy", "y", "y", "7y", "W", "0y", "7", "0QT", "$", "e", "", "*", "Qe", "Qy", "*", "T", "@Q", "e", "", "@", "Q", "", "3u", "", "$QeI", "", "Q", "", "", "QS", "", "!*ua", "*", "p", "", "30uO", "", "0p", "0", "$QeI", "", "Q", "", "", "QS", "", "!*ua", "*", "", "p", "30uO", "O", "0p", "0O", "29eI", "", "9", "9", "", "", "9S", "", "30ua", "0", "p", "", "%WuO", "", "Wp", "W", "$QIpS", "", "$Q", "", "$Q", "", "$Q", "Q", "$"};
	string TenBai2 = "One last time";
	string[] Bai2 = new string[]{"q", "D", "D", "D", "D(", "s", "WO", "D", "D", "D", "D", "D", "s", "*O", "D", "S", "S", "s", "P", "O", "O", "*D", "S", "S", "(s", "P", "P", "O", "", "q", "D", "D", "D", "(D", "s", "WO", "D", "D", "D", "D", "D", "s", "*O", "D", "S", "S", "s", "P", "O", "O", "*D", "S", "S", "(s", "P", "O", "O", "qs", "s", "P", "P", "(P", "O", "O", "WP", "P", "O", "O", "O", "S", "s", "P", "*O", "P", "s", "P", "", "O", "", "*", "", "(", "", "O", "qs", "s", "P", "P", "(P", "O", "O", "WP", "P", "O", "O", "O", "S", "s", "P", "*O", "P", "s", "P", "", "O", "", "*", "", "(", "", "D", "qtH", "", "(EJ", "", "WYl", "", "H", "L", "l", "*Wg", "", "D", "g", "", "D", "*Wg", "H", "(Eh", "", "D", "qtH", "", "(EJ", "", "WYl", "", "H", "L", "l", "*Wg", "", "D", "g", "", "D", "*Wg", "H", "(Eh", "", "qt", "Z", "Z", "l", "(El", "J", "J", "WYH", "H", "D", "D", "D", "", "*W", "", "Z", "Z", "l", "l", "J", "J", "H", "*WH", "D", "D", "(E", "D", "", "qtH", "", "(EJ", "", "WYl", "", "H", "L", "l", "*Wg", "", "D", "g", "", "D", "*Wg", "H", "(Eh", ""};
	string TenBai3 = "Into You";
	string[] Bai3 = new string[]{"Qf", "S", "a", "S", "a", "Q", "p", "I", "p", "S", "S", "e", "", "e", "", "p", "9f", "S", "a", "S", "a", "9", "p", "I", "p", "S", "S", "9", "", "9", "", "p", "Qf", "S", "a", "S", "a", "Q", "p", "I", "p", "S", "S", "e", "", "p", "ea", "", "p", "9f", "S", "a", "S", "a", "9", "p", "I", "p", "a", "I", "9", "", "p", "9p", "", "j", "j", "j", "QL", "k", "j", "L", "Tk", "", "j", "QL", "k", "j", "L", "Tk", "j", "j", "j", "eL", "k", "j", "L", "uk", "", "j", "eL", "k", "j", "L", "uk", "j", "j", "j", "9H", "j", "j", "", "e", "", "9", "", "j", "eL", "H", "9H", "j", "j", "", "e", "", "9", "", "e", "", "G", "QG", "G", "G", "H", "j", "H", "eT", "", "G", "QG", "G", "G", "H", "j", "eTH", "", "G", "", "G", "QG", "G", "G", "H", "j", "H", "Tu", "", "G", "eG", "G", "G", "H", "j", "TuH", "", "G", "", "G", "9G", "G", "G", "H", "j", "H", "Qe", "f", "f", "G", "9G", "G", "G", "H", "j", "HQe", "", "G", "", "G", "9x", "", "L", "", "Qek", "", "L", "k", "", "9j", "k", "j", "", "QeH", "", "j", "H", "", "G", "QG", "G", "G", "H", "j", "H", "eT", "", "G", "QG", "G", "G", "H", "j", "HeT", "", "G", "", "G", "eG", "G", "G", "H", "j", "H", "Tu", "", "G", "eG", "G", "G", "H", "j", "HTu", "", "G", "", "G", "9G", "G", "G", "H", "j", "H", "Qe", "f", "f", "G", "9G", "G", "G", "H", "j", "HQe", "", "G", "", "G", "9x", "", "L", "", "Qek", "", "L", "k", "", "9j", "", "k", "j", "", "QeH", "", "j", "H", "Q", ""};
	string TenBai4 = "Break Free";
	string[] Bai4 = new string[]{"d", "D", "59wEg", "g", "", "5", "", "8wtYg", "g", "", "8", "", "^qEy", "g", "g", "D", "d", "P", "(EYo", "", "(", "d", "D", "59wEg", "g", "", "5", "", "8wtYg", "g", "", "8", "", "^qEy", "P", "g", "g", "D", "d", "P", "(EYo", "", "(", "J", "59wE", "z", "l", "J", "J", "h", "8wtYJ", "J", "g", "h", "", "g", "^qEyh", "g", "g", "d", "g", "g", "d", "(EYos", "P", "P", "", "59wE", "z", "l", "J", "J", "h", "8wtYJ", "J", "g", "h", "", "g", "^qEyh", "g", "g", "d", "g", "g", "d", "9eyIs", "P", "P", "", "@EYo", "", "@J", "J", "", "5yoP", "J", "J", "J", "J", "@EYoJ", "J", "J", "J", "J", "g", "5yoPJ", "l", "z", "Z", "z", "l", "l", "@EYoJ", "", "@J", "h", "", "5yoP", "J", "J", "J", "J", "2Eyij", "", "J", "", "g", "1tYoz", "l", "J", "z", "l", "J", "@EYoJ", "h", "J", "J", "", "5yoP", "J", "J", "J", "J", "@EYoJ", "J", "J", "J", "J", "g", "5yoPJ", "l", "z", "Z", "z", "l", "l", "@EYoJ", "", "J", "h", "", "5yoP", "J", "J", "J", "J", "2Eyij", "", "J", "", "g", "@EYoz", "l", "J", "z", "l", "J", "@EYoJ", ""};
	string TenBai5 = "Focus";
	string[] Bai5 = new string[]{"WY", "O", "P", "a", "P", "O", "Y", "", "Y", "WY", "O", "P", "a", "P", "", "WY", "O", "P", "a", "P", "O", "Y", "", "Y", "WY", "O", "P", "a", "P", "", "WD", "S", "a", "S", "a", "P", "a", "P", "O", "", "WD", "S", "a", "S", "a", "P", "a", "P", "O", "", "WY", "O", "P", "a", "P", "O", "Y", "", "Y", "WY", "O", "P", "a", "P", "", "Y", "*O", "P", "0a", "S", "Wa", "P", "WO", "P", "I", "O", "", "Y", "*O", "P", "0a", "S", "Wa", "P", "WO", "P", "I", "Y", "", "Y", "*O", "P", "0a", "S", "Wa", "P", "WO", "P", "I", "O", "", "Y", "*O", "P", "0a", "S", "Wa", "S", "WD", "D", "D", "H", "", "%O", "O", "O", "O", "", "O", "", "O", "", "%O", "O", "O", "O", "", "H", "", "%O", "O", "O", "O", "", "O", "", "O", "", "%O", "O", "O", "O", "", "H", "", "%O", "O", "O", "O", "O", "Y", "O", "", "O", "", "%O", "O", "O", "O", "O", "Y", "T", "Y", "", "%O", "O", "O", "O", "O", "Y", "O", "", "O", "", "%O", "O", "O", "O", "O", "Y", "T", "Y", ""};
	string TenBai6 = "Problem";
	string[] Bai6 = new string[]{"a", "a", "a", "a", "QETO", "", "a", "7(Qa", "O", "I", "O", "7(Q", "D", "S", "0Wr", "a", "a", "a", "a", "QETO", "", "a", "WrYa", "O", "I", "O", "WrY", "D", "S", "0WrD", "S", "S", "a", "S", "QET", "O", "I", "7(DQ", "S", "S", "a", "S", "7(Q", "O", "I", "0Wr", "a", "a", "a", "a", "QETO", "", "a", "WrYa", "O", "I", "O", "WrYa", "D", "S", "0WrO", "P", "a", "QETP", "a", "S", "7(Qa", "S", "D", "G", "D", "S", "0WrO", "P", "a", "QETP", "a", "S", "WrYa", "S", "D", "G", "H", ""};
	string TenBai7 = "Moon Light";
	string[] Bai7 = new string[]{"eT", "", "S", "f", "S", "f", "S", "", "a", "p", "rya", "", "a", "p", "S", "a", "", "Tu", "S", "d", "f", "S", "f", "S", "", "a", "p", "rya", "", "p", "a", "p", "S", "a", "", "S", "d", "eTf", "", "S", "d", "f", "", "S", "d", "ryj", "H", "G", "f", "d", "S", "a", "", "S", "d", "f", "", "S", "f", "d", "S", "a", "", "S", "", "P", "a", "ryd", "", "S", "", "a", "", "p", "", "60S", "", "S", "", "a", "a", "p", "", "7Qd", "", "f", "d", "S", "S", "a", "", "S", "d", "*Wf", "", "G", "S", "a", "p", "7Qa", "", "p", "a", "S", "S", "S", "60p", "a", "S", "", "S", "a", "p", "7Qu", "a", "", "p", "a", "S", "a", "p", "*Wu", "S", "", "S", "a", "p", "7Qf", "", "S", "a", "p"};
	string TenBai8 = "Dangerous Women";
	string[] Bai8 = new string[]{"d", "f", "h", "357af", "", "357fj", "", "h", "579j", "j", "h", "579j", "J", "j", "h", "580j", "j", "h", "", "580ad", "f", "f", "580ad", "f", "f", "580ad", "f", "h", "357fj", "", "h", "579j", "j", "h", "579j", "J", "j", "h", "580j", "j", "h", "", "580ad", "f", "f", "580ad", "f", "f", "580ad", "f", "h", "357", "h", "f", "357h", "f", "f", "579", "h", "f", "579h", "f", "f", "580", "h", "f", "580h", "j", "k", "580j", ""};
	string TenBai9 = "Let Me Love You";
	string[] Bai9 = new string[]{"37wu", "", "", "", "u", "o", "37p", "p", "p", "o", "a", "", "", "p", "p", "59p", "o", "a", "p", "p", "o", "$7(p", "p", "p", "o", "a", "", "", "o", "p", "p", "37p", "o", "a", "p", "p", "o", "p", "p", "p", "o", "p", "p", "p59", "o", "a", "p", "p", "o", "$7(p", "p", "p", "p", "o", "a", "", "", "a", "37a", "", "", "u", "o", "37p", "p", "p", "o", "a", "", "", "p", "p", "59p", "o", "a", "p", "p", "o", "$7(p", "p", "p", "o", "a", "", "", "p", "p", "37p", "o", "a", "p", "p", "o", "37p", "p", "p", "o", "", "", "p", "p", "59p", "o", "a", "p", "p", "o", "$7(", "p", "p", "o", "a", "", "", "a", "", "37a", "", "", "f", "G", "37h", "", "", "h", "G", "f", "a", "s", "", "", "59f", "", "", "d", "d", "a", "$7(a", "", "f", "a", "p", "p", "a", "", "37", "", "a", "f", "G", "37h", "", "h", "G", "f", "a", "s", "", "59f", "", "d", "d", "a", "$7(a", "", "f", "a", "p", "Dp", "af", "", "37", "", "f", "h", "j", "37k", "j", "j", "j", "j", "j", "j", "j", "j", "f", "59h", "j", "j", "", "", "$7(", "", "", "k", "", "37", "", "f", "h", "j", "37k", "j", "j", "j", "j", "j", "j", "j", "j", "f", "59h", "j", "h", "", "", "$7(", "", "", "a", "h", "j", "k", "j", "37j", "j", "j", "j", "j", "j", "37j", "f", "h", "j", "j", "", "", "59", "", "k", "$7(", "", "", "", "37", "", "", ""};
	string TenBai10 = "Love Me Harder";
	string[] Bai10 = new string[]{"60WIO", "", "T", "u", "", "u", "", "T", "*Wru", "uI", "I", "", "", "u", "$*0TO", "", "T", "u", "", "u", "", "%(Q", "Y", "T", "Y", "T", "Y", "", "T", "r", "", "r", "60WIO", "", "T", "u", "", "u", "T", "*Wru", "uI", "I", "", "", "u", "$*0IO", "", "T", "u", "", "u", "", "%(Q", "Y", "T", "Y", "T", "Y", "", "T", "r", "", "06W", "T", "T", "60Wu", "IO", "60WI", "u", "60WT", "uI", "*Wr", "", "*Wr", "uI", "*Wr", "", "*Wru", "", "$*0", "uI", "$*0", "I", "O", "$*0I", "u", "$*0Y", "T", "%(QY", "Y", "%(Q", "T", "r", "%(", "u", ")", "a", "6uOS", "0", "TO", "ua", "", "ua", "T", "O", "*WruOS", "a", "a", "O", "O", "I", "I", "u", "I", "u", "$uI", "*", "eT", "u", "", "eu", "", "%QrY", "", "r", "Q", "rY", "Q", "7Qru", "O", "a", "6uOS", "0", "TO", "ua", "", "ua", "T", "O", "*WruOS", "a", "a", "O", "O", "I", "I", "u", "I", "u", "$uI", "*", "eT", "u", "", "eu", "", "%QrY", "", "r", "Q", "rY", "Q", "%QrY", "6C", "V", "0n", "rn", "M", "T", "nM", "n", "V", "C", "x", "*aG", "W", "aG", "YaG", "u", "aG", "aG", "Yu", "aG", "", "$C", "V", "*n", "Wn", "M", "e", "n", "M", "un", "WeCV", "C", "x", "%aG", "(", "aG", "raG", "Y", "aG", "OaG", "", "aG", "", "T"};
	string TenBai11 = "Santa Tell Me";
	string[] Bai11 = new string[]{"5w", "", "a", "d", "f", "5wh", "", "d", "8ta", "d", "f", "k", "", "8ti", "8t", "h", "6uk", "z", "k", "z", "k", "0uj", "j", "h", "9yd", "h", "G", "h", "", "9yG", "", "h", "5w", "", "a", "d", "f", "5wh", "", "d", "8ta", "d", "f", "k", "", "8ti", "8t", "h", "6uk", "z", "k", "z", "k", "0uj", "j", "h", "9yd", "h", "G", "h", "", "9yG", "", "j", "9h", "w", "r", "h", "9h", "w", "G", "rf", "d", "5d", "9a", "Q", "d", "5d", "9d", "f", "Qh", "f", "9k", "q", "r", "d", "9d", "q", "f", "rh", "f", "0k", "wj", "ht", "f", "k0", "jw", "th", "f", "d", "9d", "w", "r", "h", "9h", "w", "rf", "d", "5d", "9", "a", "q", "d", "5d", "9f", "Qh", "f", "9k", "q", "r", "d", "9d", "qf", "rh", "f", "0k", "wj", "h", "tf", "0k", "wj", "th", "f", "5d", "9", "wd", "9a", "r", "9d", "wd", "9", "8d", "w", "td", "wa", "u", "wd", "td", "w", "7d", "Q", "rd", "Qa", "8", "wd", "td", "w", "9k", "ej", "yh", "f", "ed", "I", "e", "yf", "ea"};
	string TenBai12 = "Beauty and the Beast";
	string[] Bai12 = new string[]{"3", "7", "Q", "W", "", "r", "Y", "u", "3e", "*", "0", "e", "O", "p", "(QrI", "O", "3", "7", "Q", "W", "", "r", "Y", "u", "3e", "*", "0", "e", "O", "p", "(QrI", "O", "3Wu", "7", "Q", "W", "W", "r", "Y", "u", "3e", "*", "0", "e", "", "Q", "7", "", "3", "7", "Q", "W", "W", "r", "Y", "u", "3eTI", "", "", "", "rO", "Tp", "eI", "rO", "3Wu", "7", "Q", "W", "u", "I", "O", "p", "%0WuIa", "", "", "0Wa", "", "p", "", "O", "60eI", "u", "", "ru", "p", "O", "I", "u", "7QeT", "", "r", "", "7Qeru", "", "Y", "", "!WTi", "%", "*", "", "!T", "", "O", "s", "S", "!TI", "^", "*", "S", "!s", "", "O", "", "Y", "!Ti", "%", "*", "", "!i", "", "O", "s", "S", "!7IaD", "", "", "", "!*OSg", "D", "4*ag", "H", "$*IPS", "", "", "", "$*IPS", "s", "4*OS", "g", "@I", "^", "*", "", "%WOg", "PG", "ID", "Og", "!", "%iS", "*", "", "%Og", "PG", "ID", "Og", "!Ts", "", "", "", "ET", "tY", "Ti", "I", "4YO", "8", "q", "", "4", "", "*YOS", "", "$YOs", "*QTIP", "", "$ET", "tY", "Ti", "P", "4", "8", "q", "", "4", "", "*iO", "", "$ET", "*", "Q", "", "$ET", "tY", "Ti", "I", "48tYO", "", "", "", "T", "4Wi", "Y", "qT", "t", "^*qE", "", "", "", "^*qE", "t", "T", "Y", "7QrY", "", "$", "", "", "%(TIO", "", "", "%(TIO", "", "%(TIO", "", "!WTi", "%", "*", "", "!i", "O", "s", "S", "!T", "^", "*", "TIP", "!TIP", "YOs", "YOs", "!WTi", "%", "*", "", "!i", "O", "s", "S", "!IaD", "", "", "", "$IPS", "", "4ips", "", "^TiP", "q", "E", "", "^T", "Y", "i", "I", "48tYO", "", "", "4*iOS", "", "", "4(YOs", "", "$(YOs", "", "", "*TIO", "", "", "", "", "%(TIO", "", "", "%", "%ET", "tY", "Ti", "YI", "4YO", "8", "q", "", "4", "", "*YOS", "$YOs", "*", "QTIP", "", "$I", "", "i", "P", "", "4", "8O", "qO", "", "4", "", "*iP", "", "$ET", "*", "Q", "", "$ET", "tY", "Ti", "I", "48tYO", "", "", "", "4g", "D", "qS", "P", "^*qS", "P", "O", "", "^*qTi", "YI", "iO", "i", "7QYI", "", "", "$", "", "", "", "", "6eIaD", "", "", "%WOaf", "", "", "!%*IaSG", "", "", ""};
	string TenBai13 = "Every Day";
	string[] Bai13 = new string[]{"l", "z", "", "l", "J9wE", "h", "g", "(wEh", "J", "", "", "l", "z", "", "g", "h", "J", "J", "J", "l", "wEyz", "", "g", "qeth", "J", "", "", "l", "z", "", "", "l", "z", "", "l", "9qEJ", "h", "g", "(wEh", "J", "", "", "l", "z", "", "g", "h", "J", "J", "J", "l", "wEyz", "", "g", "qeth", "J", "", "", "l", "z", "", "", "", "", "z", "l", "J9qE", "h", "g", "(wE", "", "", "", "(wE", "", "", "", "(wE", "", "", "PJ", "(wEPJ", "wEyPJ", "PJ", "sl", "qet", "", "", "", "qet", "", "", "", "qet", "", "PJ", "dz", "qetsl", "9qEPJ", "oh", "ig", "(wE", "", "", "", "(wE", "", "", "", "(wE", "", "", "PJ", "(wEPJ", "wEyPJ", "PJ", "sl", "qet", "", "", "", "qet", "", "", "", "qet", "", "", "", "qet", "9qE", "", "", "(wEgc", "", "", "", "(wEdz", "", "sl", "PJ", "(wEsl", "", "sl", "", "dz", "(wEsl", "wEy", "PJ", "", "qetgc", "", "", "", "qetdz", "", "sl", "PJ", "qetsl", "dz", "", "", "qet", "9qE", "", "", "(wEgc", "", "", "", "(wEdz", "", "sl", "PJ", "(wEsl", "", "sl", "", "dz", "(wEsl", "wEy", "PJ", "", "qetgc", "", "", "", "qetdz", "", "sl", "PJ", "qetsl", "dz", "", "", "qet", "", ""};
	string TenBai14 = "The Way";
	string[] Bai14 = new string[]{"t", "Y", "O", "Yo", "g", "", "iOD", "", "g", "iOS", "", "", "Yog", "YoD", "", "", "g", "s", "", "", "g", "", "uoD", "", "g", "uo", "", "", "YOg", "YO", "D", "", "tg", "Y", "O", "Yo", "g", "", "iOD", "", "g", "iOs", "", "", "Yog", "YoD", "", "", "g", "s", "", "", "g", "", "uoD", "", "g", "uo", "", "", "YOg", "YO", "D", "", "tg", "Y", "O", "Yo", "", "", "iOl", "", "Z", "iOJ", "", "", "Yol", "Yo", "", "", "Z", "J", "", "", "l", "", "uol", "", "Z", "oJ", "", "", "YOl", "YO", "", "", "tZ", "YJ", "O", "Yo", "l", "", "iOl", "", "Z", "iOJ", "", "", "Yol", "Yo", "", "", "Z", "J", "", "", "l", "", "uol", "", "Z", "uoJ", "", "", "YOl", "YO", "", "", "tZ", "YJ", "O", "Yo", "l", "", "iOH", "H", "H", "iOH", "H", "", "Yog", "Yo", "H", "", "g", "", "H", "H", "H", "h", "uoh", "", "h", "uoh", "h", "H", "YOH", "YO", "", "", "t", "Y", "O", "YoD", "D", "g", "iOH", "H", "H", "iOH", "H", "H", "YoH", "YoH", "H", "", "g", "", "H", "H", "H", "h", "uoh", "", "h", "uoh", "h", "H", "YOH", "YO", "", "J", "tl", "Y", "O", "YoH", "H", "J", "iOl", "l", "l", "iOl", "l", "J", "YoJ", "YoH", "H", "", "J", "", "J", "", "", "", "uol", "l", "l", "uol", "", "J", "YOJ", "YOH", "H", "", "tJ", "Y", "OJ", "Yo", "", "", "iOl", "l", "l", "iOZ", "", "l", "YoJ", "YoH", "H", "", "g", "", "", "H", "H", "J", "uol", "J", "J", "uoJ", "", "H", "YOH", "YOH", "H", "", "tg", "Yl", "O", "YoJ", "H", "", "g", "", "", "", "", "J", "", "", "", "l", "", "J", "H", "", "D", "", "", "", "", "J", "", "", "", "t", "Y", "O", "YoH", "H", "H", "iOH", "", "H", "iOH", "H", "H", "YoH", "Yog", "", "", "", "", "", "H", "H", "H", "uoH", "", "H", "uoH", "H", "H", "YOH", "YOg", "", "", "t", "Y", "O", "Yo", "", "H", "iOl", "l", "l", "iOJ", "J", "H", "YoH", "Yo", "l", "l", "l", "J", "J", "H", "H", "H", "uoJ", "", "J", "uoH", "J", "l", "YOJ", "YO", "", ""};
	string TenBai15 = "Bang Bang";
	string[] Bai15 = new string[]{"(Y", "0u", "(Y", "0u", "8t", "P", "D", "D", "D", "D", "P", "P", "P", "", "P", "P", "e", "EP", "tP", "YP", "P", "P", "P", "P", "s", "s", "", "", "", "", "", "(Y", "0u", "(Y", "0u", "8t", "P", "D", "D", "D", "D", "P", "P", "P", "", "P", "P", "e", "EP", "tP", "YP", "P", "P", "P", "P", "s", "s", "", "", "", "", "", "(Y", "0u", "(Y", "0u", "8wt", "", "", "8wt", "8wt", "", "8wt", "", "", "8wt", "8wt", "", "(Y", "0u", "(Y", "0u", "8wt", "", "", "8wt", "8wt", "", "8wt", "", "", "8wt", "8wt", "", "(Y", "0u", "(Y", "0u", "8t", "P", "D", "D", "D", "D", "P", "P", "P", "", "P", "P", "", "eP", "EP", "to", "YP", "", "P", "o", "i", "Y", "i", "i", "", "Y", "t", "", "", "", "", "", "8wt", "", "8wt", "", "8wu", "o", "p", "os", "", "q", "4q", "YP", "YP", "YP", "YP", "YP", "8wt", "", "8wt", "", "8wu", "o", "p", "os", "", "q", "4q", "yP", "yP", "yP", "yP", "yP", "8w", "oD", "", "ts", "ts", "ts", "ts", "ts", "EP", "", "yd", "", "ts", "", "^q", "", "8w", "oD", "", "ts", "ts", "ts", "ts", "ts", "", "", "", "", "", "(Y", "0u", "(Y", "0u", "8wts", "", "8wts", "", "8wuf", "oh", "pj", "shl", "", "q", "4q", "yP", "yP", "yP", "yP", "yP", "8wts", "", "8wts", "", "8wuf", "oh", "pj", "shl", "", "q", "4q", "yP", "yP", "yP", "yP", "yP", "8w", "oD", "", "ts", "ts", "ts", "ts", "ts", "EP", "", "yd", "", "ts", "", "^q", "", "8w", "oD", "", "ts", "ts", "ts", "ts", "ts", "", "", "", ""};

	/// <summary>
	/// First button number of the group that Update drops back to Vt3Day1 on KTChuyenNguoc; the
	/// values 1, 5, 9, 13 and 17 each cover one whole group of four.
	/// </summary>
	public int NhomBi = 1;

	/// <summary>
	/// s holds the 61 sample IDs loaded in Awake, indexed by the codes CharToNum produces; p stores
	/// the value each AndroidNativeAudio.play call returns, at the same index.
	/// </summary>
	public int[] s;
	public int[] p;

	Text TextDM;
	/// <summary>
	/// Number of songs whose Buy key is 1, counted in Start for the random pick.
	/// </summary>
	int SoBaiUnlock;
	/// <summary>
	/// Mirrors the EasyMode preference and is set in Awake; Start and Init read the preference
	/// directly instead.
	/// </summary>
	public bool EasyM;

	/// <summary>
	/// kthienqc keeps the interstitial to one request per run; kthiencanwait records that CanWait
	/// is currently shown.
	/// </summary>
	bool kthienqc;
	bool kthiencanwait;

	/// <summary>
	/// The chosen song. It refers to the same array as one of Bai1 to Bai15, so the conversion in
	/// Start rewrites that field's array.
	/// </summary>
	string[] BaiDuocChon;

	public int ktint;
	public bool KTDiChuyen;
	/// <summary>
	/// Set in Start from the mode and screen height, and set to zero on every loss; this class
	/// never reads it.
	/// </summary>
	public float Speed;
	/// <summary>
	/// Limits the end-of-run bookkeeping in Update to a single pass.
	/// </summary>
	bool KTSetKetThuc;
	/// <summary>
	/// Position of Button1 captured in Awake; its y is where Update places the reset group.
	/// </summary>
	Vector3 Vt3Day1;



	/// <summary>
	/// Start runs after Awake, so the sample IDs, spacing and round counter are already set. It
	/// prepares the canvases and the song, and it must leave BaiDuocChon converted before the first
	/// tap reaches ChuyenMau.
	/// </summary>
	void Start()
	{


		// A banner is shown for the whole round. kthienqc is cleared so that one interstitial can
		// follow this round's loss.
		AdmobVNTIS._showBanner();
		kthienqc = false;
		// Speed scales with screen height against a 1920-pixel reference. On a 1080-pixel-high
		// screen, hard mode gives 1400 * 1080 / 1920 = 787.5 and easy mode gives 900.
		if (PlayerPrefs.GetInt("EasyMode") == 1)
		{
		
			Speed = 1600f*Screen.height/1920f;
		}
		else
		{
			Speed = 1400f*Screen.height/1920f;
		}
		// Every round starts at the first song row, with BienChayMau at 3.
		BienChay = 0;
		BienChayMau = 3;


		// All twenty buttons are cleared to white first, so only the four set to black further
		// down are live at the start.
		for (int i = 1; i < 21; i++)
		{
			gox = GameObject.Find("Button" + i.ToString());
			imx = gox.GetComponent<Image>();
			imx.sprite = WhiteS;

		}



		// Achievements are reported only after a sign-in has stored DaLogin. Each UnN key is set
		// to 1 before its report, so a goal that is met is sent once and skipped in later rounds
		// whatever the report's outcome. A key never saved reads as 0.
		if (PlayerPrefs.GetInt("DaLogin") == 1)
		{
		
			if (PlayerPrefs.GetInt("Un1") == 0)
			{
				// SoLanPlayNew was already incremented in Awake, so this round counts toward the
				// goal: after 10 earlier rounds the value is 11 and this first goal is met.
				if (PlayerPrefs.GetInt("SoLanPlayNew") > 10)
				{
					PlayerPrefs.SetInt("Un1", 1);
					// Progress 100 reports the achievement as complete; the empty callback
					// discards the result.
					Social.ReportProgress("ACHIEVEMENT_ID_1", 100.0f, (bool success) =>
						{
							
				
						});
				}
			}
			if (PlayerPrefs.GetInt("Un2") == 0)
			{
				if (PlayerPrefs.GetInt("SoLanPlayNew") > 20)
				{
					PlayerPrefs.SetInt("Un2", 1);

					Social.ReportProgress("ACHIEVEMENT_ID_2", 100.0f, (bool success) =>
						{
							
				
						});
				}
			}
			if (PlayerPrefs.GetInt("Un3") == 0)
			{
				if (PlayerPrefs.GetInt("SoLanPlayNew") > 50)
				{
					PlayerPrefs.SetInt("Un3", 1);

					Social.ReportProgress("ACHIEVEMENT_ID_3", 100.0f, (bool success) =>
						{
							
				
						});
				}
			}
			if (PlayerPrefs.GetInt("Un4") == 0)
			{
				if (PlayerPrefs.GetInt("SoLanPlayNew") > 100)
				{
					PlayerPrefs.SetInt("Un4", 1);

					Social.ReportProgress("ACHIEVEMENT_ID_4", 100.0f, (bool success) =>
						{
							
				
						});
				}
			}
			if (PlayerPrefs.GetInt("Un5") == 0)
			{
				if (PlayerPrefs.GetInt("SoLanPlayNew") > 200)
				{
					PlayerPrefs.SetInt("Un5", 1);

					Social.ReportProgress("ACHIEVEMENT_ID_5", 100.0f, (bool success) =>
						{
							
				
						});
				}
			}
			if (PlayerPrefs.GetInt("Un6") == 0)
			{
				if (PlayerPrefs.GetInt("SoLanPlayNew") > 300)
				{
					PlayerPrefs.SetInt("Un6", 1);

					Social.ReportProgress("ACHIEVEMENT_ID_6", 100.0f, (bool success) =>
						{
							
				
						});
				}
			}
			if (PlayerPrefs.GetInt("Un7") == 0)
			{
				if (PlayerPrefs.GetInt("SoLanPlayNew") > 500)
				{
					PlayerPrefs.SetInt("Un7", 1);

					Social.ReportProgress("ACHIEVEMENT_ID_7", 100.0f, (bool success) =>
						{
							
				
						});
				}
			}
			if (PlayerPrefs.GetInt("Un8") == 0)
			{
				// The best score of either tile mode can meet goals 8 and 9.
				if (PlayerPrefs.GetInt("HighScorePlay0") > 300 || PlayerPrefs.GetInt("HighScorePlay1") > 300)
				{
					PlayerPrefs.SetInt("Un8", 1);

					Social.ReportProgress("ACHIEVEMENT_ID_8", 100.0f, (bool success) =>
						{
							
				
						});
				}
			}
			if (PlayerPrefs.GetInt("Un9") == 0)
			{
				if (PlayerPrefs.GetInt("HighScorePlay0") > 600 || PlayerPrefs.GetInt("HighScorePlay1") > 600)
				{
					PlayerPrefs.SetInt("Un9", 1);

					Social.ReportProgress("ACHIEVEMENT_ID_9", 100.0f, (bool success) =>
						{
							
				
						});
				}
			}
			if (PlayerPrefs.GetInt("Un10") == 0)
			{
				// Here an absent HighScorePlay2 or HighScorePlay3 key reads as 9999, not 0, so
				// these two goals need a stored value below the threshold.
				if (PlayerPrefs.GetInt("HighScorePlay2", 9999) < 300 || PlayerPrefs.GetInt("HighScorePlay3", 9999) < 300)
				{
					PlayerPrefs.SetInt("Un10", 1);

					Social.ReportProgress("ACHIEVEMENT_ID_10", 100.0f, (bool success) =>
						{
							
				
						});
				}
			}
			if (PlayerPrefs.GetInt("Un11") == 0)
			{
				if (PlayerPrefs.GetInt("HighScorePlay2", 9999) < 200 || PlayerPrefs.GetInt("HighScorePlay3", 9999) < 200)
				{
					PlayerPrefs.SetInt("Un11", 1);

					Social.ReportProgress("ACHIEVEMENT_ID_11", 100.0f, (bool success) =>
						{
							
				
						});
				}
			}
		}
		// Only the play and guide canvases start visible. Game-over, wait and quit stay hidden
		// until Update or Escape shows them.
		CanGO = GameObject.Find("CanvasGO").GetComponent<Canvas>();
		CanGO.enabled = false;

		CanWait = GameObject.Find("CanvasWait").GetComponent<Canvas>();
		CanWait.enabled = false;


		CanPlay = GameObject.Find("CanvasPlay").GetComponent<Canvas>();
		CanPlay.enabled = true;

		CanGuide = GameObject.Find("CanvasGuide").GetComponent<Canvas>();
		CanGuide.enabled = true;

		CanQuit = GameObject.Find("CanvasQuit").GetComponent<Canvas>();
		CanQuit.enabled = false;





		textSong = GameObject.Find("TextSong").GetComponent<Text>();

		TextDM = GameObject.Find("TextDiamonds").GetComponent<Text>();
		// The stored diamond total is shown as it stands; Update adds the score to it when the run
		// ends.
		TextDM.text = PlayerPrefs.GetInt("Diamonds").ToString();

		ImageGO = GameObject.Find("ImageGO");

		TextGO = GameObject.Find("TextGO");
		EasyGO = GameObject.Find("EasyGO");
		HardGO = GameObject.Find("HardGO");
		ScoreGO = GameObject.Find("ScoreGO");

		// ImageGO starts red and turns green only on a new best score.
		Image imi = ImageGO.GetComponent<Image>();
		imi.sprite = RedS;

		Text textMode = GameObject.Find("TextMode").GetComponent<Text>();

		// The mode picks both the best-score key and the label. An EasyMode key never saved reads
		// as 0, which selects hard.
		if (PlayerPrefs.GetInt("EasyMode") == 0)
		{
			textMode.text = "Tiles Hard";
			HIGHSCORE = "HighScorePlay1";
		}
		else
		{
			HIGHSCORE = "HighScorePlay0";
			textMode.text = "Tiles Easy";
		}



		// The best line shows the stored best for the current mode; the score line stays empty
		// until the run ends.
		Text HSTEXT = EasyGO.GetComponent<Text>();
		HSTEXT.text = "BEST SCORE: " + PlayerPrefs.GetInt(HIGHSCORE).ToString();

		HSTEXT = ScoreGO.GetComponent<Text>();
		HSTEXT.text = "";

		// The AudioSources are read in component order and mapped at the end of Start to the
		// click, finish, fail and new-best sounds.
		Au = gameObject.GetComponents<AudioSource>();

		// These four start black: one tile in every group except Button1 to Button4. Only
		// Button6's handler can set BatDau, so play begins only when Button6 is tapped.
		GameObject.Find("Button6").GetComponent<Image>().sprite = BlackS;
		GameObject.Find("Button11").GetComponent<Image>().sprite = BlackS;
		GameObject.Find("Button14").GetComponent<Image>().sprite = BlackS;
		GameObject.Find("Button20").GetComponent<Image>().sprite = BlackS;




		// BaiChon 0 picks a random bought song, and 1 to 15 pick that song directly; any other
		// value leaves BaiDuocChon unset.
		if (PlayerPrefs.GetInt("BaiChon") == 0)
		{
			SoBaiUnlock = 0;
			// Counts how many of Buy1 to Buy15 are 1; at least one must be for the loop below to
			// choose a song.
			for (int i = 1; i < 16; i++)
			{
				if (PlayerPrefs.GetInt("Buy" + i.ToString()) == 1)
				{
					SoBaiUnlock += 1;
				}
			}
			// Random.Range with ints excludes its upper bound, so ranbai falls in 1..SoBaiUnlock;
			// with three bought songs it is 1, 2 or 3.
			int ranbai=UnityEngine.Random.Range(1,SoBaiUnlock+1);
			int dembai=0;
				// This walks the bought songs in order and takes the ranbai-th one. For example,
				// with songs 2, 5 and 9 bought and ranbai = 2, song 5 is chosen.
				for (int i = 1; i < 16; i++)
				{
					if (PlayerPrefs.GetInt("Buy" + i.ToString()) == 1)
					{
					dembai += 1;
					if (dembai == ranbai)
					{
						switch (i)
						{
						case 1:BaiDuocChon=Bai1;textSong.text=TenBai1;break;
						case 2:BaiDuocChon=Bai2;textSong.text=TenBai2;break;
						case 3:BaiDuocChon=Bai3;textSong.text=TenBai3;break;
						case 4:BaiDuocChon=Bai4;textSong.text=TenBai4;break;
						case 5:BaiDuocChon=Bai5;textSong.text=TenBai5;break;
						case 6:BaiDuocChon=Bai6;textSong.text=TenBai6;break;
						case 7:BaiDuocChon=Bai7;textSong.text=TenBai7;break;
						case 8:BaiDuocChon=Bai8;textSong.text=TenBai8;break;
						case 9:BaiDuocChon=Bai9;textSong.text=TenBai9;break;
						case 10:BaiDuocChon=Bai10;textSong.text=TenBai10;break;
						case 11:BaiDuocChon=Bai11;textSong.text=TenBai11;break;
						case 12:BaiDuocChon=Bai12;textSong.text=TenBai12;break;
						case 13:BaiDuocChon=Bai13;textSong.text=TenBai13;break;
						case 14:BaiDuocChon=Bai14;textSong.text=TenBai14;break;
						case 15:BaiDuocChon=Bai15;textSong.text=TenBai15;break;
						}
					}
				}
			}




		}
		else if (PlayerPrefs.GetInt("BaiChon") == 1)
		{
			BaiDuocChon =Bai1;
			textSong.text = TenBai1;
		}
		else if (PlayerPrefs.GetInt("BaiChon") == 2)
		{
			BaiDuocChon =Bai2;
			textSong.text = TenBai2;
		}
		else if (PlayerPrefs.GetInt("BaiChon") == 3)
		{
			BaiDuocChon =Bai3;
			textSong.text = TenBai3;
		}
		else if (PlayerPrefs.GetInt("BaiChon") == 4)
		{
			BaiDuocChon =Bai4;
			textSong.text = TenBai4;
		}
		else if (PlayerPrefs.GetInt("BaiChon") == 5)
		{
			BaiDuocChon =Bai5;
			textSong.text = TenBai5;
		}
		else if (PlayerPrefs.GetInt("BaiChon") == 6)
		{
			BaiDuocChon =Bai6;
			textSong.text = TenBai6;
		}
		else if (PlayerPrefs.GetInt("BaiChon") == 7)
		{
			BaiDuocChon =Bai7;
			textSong.text = TenBai7;
		}
		else if (PlayerPrefs.GetInt("BaiChon") == 8)
		{
			BaiDuocChon =Bai8;
			textSong.text = TenBai8;
		}
		else if (PlayerPrefs.GetInt("BaiChon") == 9)
		{
			BaiDuocChon =Bai9;
			textSong.text = TenBai9;
		}
		else if (PlayerPrefs.GetInt("BaiChon") == 10)
		{
			BaiDuocChon =Bai10;
			textSong.text = TenBai10;
		}
		else if (PlayerPrefs.GetInt("BaiChon") == 11)
		{
			BaiDuocChon =Bai11;
			textSong.text = TenBai11;
		}
		else if (PlayerPrefs.GetInt("BaiChon") == 12)
		{
			BaiDuocChon =Bai12;
			textSong.text = TenBai12;
		}
		else if (PlayerPrefs.GetInt("BaiChon") == 13)
		{
			BaiDuocChon =Bai13;
			textSong.text = TenBai13;
		}
		else if (PlayerPrefs.GetInt("BaiChon") == 14)
		{
			BaiDuocChon =Bai14;
			textSong.text = TenBai14;
		}
		else if (PlayerPrefs.GetInt("BaiChon") == 15)
		{
			BaiDuocChon =Bai15;
			textSong.text = TenBai15;
		}



		// Init must run before the conversion below, because it reads each row's character count.
		// After conversion, a one-character row would be two digits long and would count as a
		// two-tap row.
		Init(BaiDuocChon);




		// Each row is rewritten as its CharToNum codes joined together, two digits per character.
		// The made-up row "1!" becomes "0001", and an empty row stays empty. Because the array is
		// shared with its BaiN field, the field changes too.
		for (int i = 0; i < BaiDuocChon.Length; i++)
		{
			string tam = "";
			for (int j = 0; j < BaiDuocChon[i].Length; j++)
			{
				tam += CharToNum(BaiDuocChon[i][j]);
			}
			BaiDuocChon[i] = tam;

		}

		// Indexes 0 to 3 must exist, which needs at least four AudioSource components on this
		// object.
		ClickS = Au[0];
		FinishS = Au[1];
		FailS = Au[2];
		HSS = Au[3];

	}

	/// <summary>
	/// Awake runs before Start and prepares what Start and the handlers rely on: sample IDs, the
	/// RanDArray sequence, button spacing, the sign-in attempt and the round counter.
	/// </summary>
	void  Awake()
	{

		// The frame rate is capped at 90, and the sample slots are sized to 61 to match the 61
		// files loaded below.
		Application.targetFrameRate = 90;
		s = new int[61];
		p = new int[61];
		// The Piano preference picks the sample set by file prefix: 0 chooses "g", and any other
		// value "s".
		string loaiDan = "s";
		if (PlayerPrefs.GetInt("Piano") == 0)
		{
			loaiDan = "g";
		}


// Samples are loaded only while DaLoadSound is 0, and each ID is saved under InitSound0 to
// InitSound60. Later scenes with DaLoadSound at 1 read the IDs back instead of loading again.
if (PlayerPrefs.GetInt ("DaLoadSound") == 0) {
			AndroidNativeAudio.makePool (16);
			for (int i = 0; i < 61; i++)
			{
				// The files are numbered from 1 but stored from index 0. For example, s[0] holds
				// the sample loaiDan + "1.wav", and the chosen prefix ("s" or "g") picks the
				// instrument set.
				s[i] = AndroidNativeAudio.load (loaiDan + (i + 1).ToString () + ".wav", false, null);
				PlayerPrefs.SetInt ("InitSound" + i.ToString (), s [i]);
			}
		PlayerPrefs.SetInt ("DaLoadSound", 1);
		} else {
			for (int i = 0; i < 61; i++)
			{
				// Reads back the IDs saved by the first load, in the same index order.
				s[i] = PlayerPrefs.GetInt ("InitSound" + i.ToString ());

			}
		}

		if (PlayerPrefs.GetInt("EasyMode") == 1)
		{
			EasyM = true;
		}
		else
		{
			EasyM = false;
		}
		RanDArray = new int[101];//mang 101 phan tu luu gia tri cac nut ngau nhien dung va dung 2 lan lien tiep
		RanDArray[0] = 2;
		RanDArray[1] = 3;
		RanDArray[2] = 2;
		RanDArray[3] = 4;
		PosRD = 3;//vi tri cua mang RanDArray
		// After the four fixed entries, each value is drawn from 1 to 4 (the int overload excludes
		// 5) and drawn again while it equals the previous one, so no two neighbours match.
		for (int i = 4; i < 101; i++)
		{
			do
			{
				RanDArray[i] = UnityEngine.Random.Range(1, 5);

			} while (RanDArray[i] == RanDArray[i - 1]);
		}
		
		// After these two checks, RanDArray[100] is never 2 and still differs from RanDArray[99].
		// A 2 becomes 1, and if RanDArray[99] is 1 the last entry becomes 3 instead.
		if (RanDArray[100] == 2)
		{
			RanDArray[100] = 1;
		}
		if (RanDArray[99] == 1)
		{
			RanDArray[100] = 3;
		}


		// Button100 is measured against Button20 to give kcc; gox1 is then reused for Button1.
		gox1 = GameObject.Find("Button100");//Tim cai nut cuoi cung

		gox = GameObject.Find("Button20");
		kcc = gox.transform.position.y - gox1.transform.position.y;


		gox1 = GameObject.Find("Button1");

		// Vt3Day1 keeps Button1's starting position before anything moves. kc, the y gap from
		// Button1 to Button5, is the step Update uses when it lifts every button.
		Vt3Day1 = gox1.transform.position;


		gox = GameObject.Find("Button5");
		kc = gox.transform.position.y - gox1.transform.position.y;//khoang cach theo y cua 2 nut stk1 va nut 1

		// The seven checks leave the smallest length among Bai1 to Bai7 in DoDaiMin.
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

		// The screen is kept awake while this scene runs.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;


		// PlayGame is set by TopClick. Once it is set, every later Awake tries to sign in while
		// DaLogin is 0, and success stores DaLogin for the achievement checks.
		if (PlayerPrefs.GetInt("PlayGame") == 1)
		{
			if (PlayerPrefs.GetInt("DaLogin") == 0)
			{
				Social.localUser.Authenticate((bool success) =>
					{
						if (success)
						{
							PlayerPrefs.SetInt("DaLogin", 1);
				
						}
					});
			}
		}
		// The round counter goes up on every load of this scene, replays included, before Start
		// reads it for achievements.
		PlayerPrefs.SetInt("SoLanPlayNew", PlayerPrefs.GetInt("SoLanPlayNew") + 1);
	}

	/// <summary>
	/// Sets DoDaiBai and MotHai from the raw, unconverted rows. In hard mode a row with one
	/// character or none needs one tap, and a row of two or more characters needs two; a
	/// three-character row therefore needs two. In easy mode every row needs one tap.
	/// </summary>
	void Init(string[] bdc)
	{
		DoDaiBai = bdc.Length;
		MotHai = new int[DoDaiBai];


		if (PlayerPrefs.GetInt("EasyMode") == 0)
		{
			for (int i = 0; i < DoDaiBai; i++)
			{
				if (bdc[i].Length < 2)
				{
					MotHai[i] = 1;
				}
				else
				{
					MotHai[i] = 2;
				}
			}
			// The first four rows always need one tap, whatever their length. This line indexes
			// rows 0 to 3, so a song needs at least four rows for hard mode.
			MotHai[0] = 1; MotHai[1] = 1; MotHai[2] = 1; MotHai[3] = 1;
		}
		else
		{
			for (int i = 0; i < DoDaiBai; i++)
			{
				MotHai[i] = 1;
			}
		}





	}




	/// <summary>
	/// Handles a tap on the first button of group Button5 to Button8. A tap scores only after
	/// BatDau and before KetThuc: a black tile turns blue, adds one to CrScore and sets Kt5, and
	/// demxem counts this tap plus the other flags already set. A tap on a non-black tile,
	/// including one already blue, ends the run and blinks that tile white.
	/// </summary>
	public void Button5Click()
	{
		gox = GameObject.Find("Button5");
		imx = gox.GetComponent<Image>();

		if (BatDau && !KetThuc)
		{
			if (imx.sprite == BlackS)
			{
				imx.sprite = BlueS;
				Kt5 = true;
				CrScore += 1;
				int demxem = 1;
				if (Kt6)
				{
					demxem += 1;
				}
				if (Kt7)
				{
					demxem += 1;
				}
				if (Kt8)
				{
					demxem += 1;
				}
				// Example: MotHai[BienChay] is 2. A first tap here finds no other flag, so demxem
				// is 1 and KTPhim1 starts the 0.2 s wait. A tap on Button7 within that time finds
				// Kt5 set, so demxem becomes 2 and the row completes.
				if (demxem == MotHai[BienChay])
				{
					ChuyenMau();
					KTPhim1 = false;
				}
				else//nhan phim 1 lan, ben trong Update se check trong 0.2s, neu trong khoang thoi gian do khong bam them 1 phim nao nua thi game se thua
				{
					KTPhim1 = true;
					TGPhim1 = Time.time;

				}

			}
			else
			{
				// Speed drops to zero at once; the score, diamonds and best are settled later by
				// Update, guarded by KTSetKetThuc.
				Speed = 0;
				KetThuc = true;
				BDDemBlink = Time.time;
				MauBiBlink = WhiteS;
				ButtonBiBlink = "Button5";
				PlayFail();

				KTBlink = true;

			}
		}

		// Runs after any tap that has not ended the run. A black tile outside this group that sits
		// lower than the tapped button counts as left behind; the first one found ends the run and
		// blinks black. This check does not depend on BatDau.
		if (!KetThuc)
		{
			for (int i = 1; i < 21; i++)
			{
				if (i != 5 && i != 6 && i != 7 && i != 8)//nhan nham nut cua nhom khac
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
	/// Handles the second button of group Button5 to Button8, setting Kt6, in the same way as
	/// Button5Click. It is also the only handler that can start the game: while BienChay is 0, a
	/// tap sets BatDau and hides the guide before the tile check runs, so the opening tap on the
	/// black Button6 also scores.
	/// </summary>
	public void Button6Click()
	{
		gox = GameObject.Find("Button6");
		imx = gox.GetComponent<Image>();


		// BienChay is 0 again after ChuyenMau wraps past the last row; BatDau is already true by
		// then, so the branch changes nothing new.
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
				CrScore += 1;
				int demxem = 1;
				if (Kt5)
				{
					demxem += 1;
				}
				if (Kt7)
				{
					demxem += 1;
				}
				if (Kt8)
				{
					demxem += 1;
				}
				if (demxem == MotHai[BienChay])
				{
					ChuyenMau();
					KTPhim1 = false;
				}
				else//nhan phim 1 lan, ben trong Update se check trong 0.2s, neu trong khoang thoi gian do khong bam them 1 phim nao nua thi game se thua
				{
					KTPhim1 = true;
					TGPhim1 = Time.time;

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
				if (i != 5 && i != 6 && i != 7 && i != 8)//nhan nham nut cua nhom khac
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
	/// Third position of group Button5 to Button8: it sets Kt7 and counts Kt5, Kt6 and Kt8. It is
	/// otherwise the same as Button5Click, including the check for lower black tiles outside
	/// buttons 5 to 8.
	/// </summary>
	public void Button7Click()
	{
		gox = GameObject.Find("Button7");
		imx = gox.GetComponent<Image>();

		if (BatDau && !KetThuc)
		{
			if (imx.sprite == BlackS)
			{
				imx.sprite = BlueS;
				Kt7 = true;
				CrScore += 1;
				int demxem = 1;
				if (Kt5)
				{
					demxem += 1;
				}
				if (Kt6)
				{
					demxem += 1;
				}
				if (Kt8)
				{
					demxem += 1;
				}
				if (demxem == MotHai[BienChay])
				{
					ChuyenMau();
					KTPhim1 = false;
				}
				else//nhan phim 1 lan, ben trong Update se check trong 0.2s, neu trong khoang thoi gian do khong bam them 1 phim nao nua thi game se thua
				{
					KTPhim1 = true;
					TGPhim1 = Time.time;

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
				if (i != 5 && i != 6 && i != 7 && i != 8)//nhan nham nut cua nhom khac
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
	/// Fourth position of group Button5 to Button8, setting Kt8. The other flags are counted in a
	/// different order here, which does not change demxem.
	/// </summary>
	public void Button8Click()
	{
		gox = GameObject.Find("Button8");
		imx = gox.GetComponent<Image>();

		if (BatDau && !KetThuc)
		{
			if (imx.sprite == BlackS)
			{
				imx.sprite = BlueS;
				Kt8 = true;
				CrScore += 1;
				int demxem = 1;
				if (Kt5)
				{
					demxem += 1;
				}
				if (Kt7)
				{
					demxem += 1;
				}
				if (Kt6)
				{
					demxem += 1;
				}
				if (demxem == MotHai[BienChay])
				{
					ChuyenMau();
					KTPhim1 = false;
				}
				else//nhan phim 1 lan, ben trong Update se check trong 0.2s, neu trong khoang thoi gian do khong bam them 1 phim nao nua thi game se thua
				{
					KTPhim1 = true;
					TGPhim1 = Time.time;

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
				if (i != 5 && i != 6 && i != 7 && i != 8)//nhan nham nut cua nhom khac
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
	/// First button of group Button1 to Button4. It sets Kt5, the same flag as Button5, because the
	/// flags stand for positions within a group rather than for buttons. A two-tap row can
	/// therefore be completed by Button1 and Button3, which set Kt5 and Kt7.
	/// </summary>
	public void Button1Click()
	{
		gox = GameObject.Find("Button1");
		imx = gox.GetComponent<Image>();


		if (BatDau && !KetThuc)
		{
			if (imx.sprite == BlackS)
			{
				imx.sprite = BlueS;
				Kt5 = true;
				CrScore += 1;
				int demxem = 1;
				if (Kt6)
				{
					demxem += 1;
				}
				if (Kt7)
				{
					demxem += 1;
				}
				if (Kt8)
				{
					demxem += 1;
				}
				if (demxem == MotHai[BienChay])
				{
					ChuyenMau();
					KTPhim1 = false;
				}
				else//nhan phim 1 lan, ben trong Update se check trong 0.2s, neu trong khoang thoi gian do khong bam them 1 phim nao nua thi game se thua
				{
					KTPhim1 = true;
					TGPhim1 = Time.time;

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
				if (i != 1 && i != 2 && i != 3 && i != 4)//nhan nham nut cua nhom khac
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
	/// Second position of group Button1 to Button4, setting Kt6. Unlike Button6Click it cannot
	/// start the game, so before BatDau a tap here only runs the check for lower black tiles.
	/// </summary>
	public void Button2Click()
	{
		gox = GameObject.Find("Button2");
		imx = gox.GetComponent<Image>();

		if (BatDau && !KetThuc)
		{
			if (imx.sprite == BlackS)
			{
				imx.sprite = BlueS;
				Kt6 = true;
				CrScore += 1;
				int demxem = 1;
				if (Kt5)
				{
					demxem += 1;
				}
				if (Kt7)
				{
					demxem += 1;
				}
				if (Kt8)
				{
					demxem += 1;
				}
				if (demxem == MotHai[BienChay])
				{
					ChuyenMau();
					KTPhim1 = false;
				}
				else//nhan phim 1 lan, ben trong Update se check trong 0.2s, neu trong khoang thoi gian do khong bam them 1 phim nao nua thi game se thua
				{
					KTPhim1 = true;
					TGPhim1 = Time.time;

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
				if (i != 1 && i != 2 && i != 3 && i != 4)//nhan nham nut cua nhom khac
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
	/// Third position of group Button1 to Button4, setting Kt7. A second tap on this tile finds it
	/// blue rather than black and ends the run.
	/// </summary>
	public void Button3Click()
	{
		gox = GameObject.Find("Button3");
		imx = gox.GetComponent<Image>();

		if (BatDau && !KetThuc)
		{
			if (imx.sprite == BlackS)
			{
				imx.sprite = BlueS;
				Kt7 = true;
				CrScore += 1;
				int demxem = 1;
				if (Kt5)
				{
					demxem += 1;
				}
				if (Kt6)
				{
					demxem += 1;
				}
				if (Kt8)
				{
					demxem += 1;
				}
				if (demxem == MotHai[BienChay])
				{
					ChuyenMau();
					KTPhim1 = false;
				}
				else//nhan phim 1 lan, ben trong Update se check trong 0.2s, neu trong khoang thoi gian do khong bam them 1 phim nao nua thi game se thua
				{
					KTPhim1 = true;
					TGPhim1 = Time.time;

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
				if (i != 1 && i != 2 && i != 3 && i != 4)//nhan nham nut cua nhom khac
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
	/// Fourth position of group Button1 to Button4, setting Kt8. For example, if Button13 is black
	/// and lower than Button4, a correct tap here still scores, then ends the run and blinks
	/// Button13 black.
	/// </summary>
	public void Button4Click()
	{
		gox = GameObject.Find("Button4");
		imx = gox.GetComponent<Image>();

		if (BatDau && !KetThuc)
		{
			if (imx.sprite == BlackS)
			{
				imx.sprite = BlueS;
				Kt8 = true;
				CrScore += 1;
				int demxem = 1;
				if (Kt5)
				{
					demxem += 1;
				}
				if (Kt7)
				{
					demxem += 1;
				}
				if (Kt6)
				{
					demxem += 1;
				}
				if (demxem == MotHai[BienChay])
				{
					ChuyenMau();
					KTPhim1 = false;
				}
				else//nhan phim 1 lan, ben trong Update se check trong 0.2s, neu trong khoang thoi gian do khong bam them 1 phim nao nua thi game se thua
				{
					KTPhim1 = true;
					TGPhim1 = Time.time;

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
				if (i != 1 && i != 2 && i != 3 && i != 4)//nhan nham nut cua nhom khac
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
	/// First position of group Button9 to Button12, setting Kt5; the check for lower black tiles
	/// skips buttons 9 to 12.
	/// </summary>
	public void Button9Click()
	{
		gox = GameObject.Find("Button9");
		imx = gox.GetComponent<Image>();


		if (BatDau && !KetThuc)
		{
			if (imx.sprite == BlackS)
			{
				imx.sprite = BlueS;
				Kt5 = true;
				CrScore += 1;
				int demxem = 1;
				if (Kt6)
				{
					demxem += 1;
				}
				if (Kt7)
				{
					demxem += 1;
				}
				if (Kt8)
				{
					demxem += 1;
				}
				if (demxem == MotHai[BienChay])
				{
					ChuyenMau();
					KTPhim1 = false;
				}
				else//nhan phim 1 lan, ben trong Update se check trong 0.2s, neu trong khoang thoi gian do khong bam them 1 phim nao nua thi game se thua
				{
					KTPhim1 = true;
					TGPhim1 = Time.time;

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
				if (i != 9 && i != 10 && i != 11 && i != 12)//nhan nham nut cua nhom khac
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
	/// Second position of group Button9 to Button12, setting Kt6. In easy mode every row needs one
	/// tap and ChuyenMau clears the flags after each tap, so demxem is always 1 here and KTPhim1 is
	/// never set.
	/// </summary>
	public void Button10Click()
	{
		gox = GameObject.Find("Button10");
		imx = gox.GetComponent<Image>();


		if (BatDau && !KetThuc)
		{
			if (imx.sprite == BlackS)
			{
				imx.sprite = BlueS;
				Kt6 = true;
				CrScore += 1;
				int demxem = 1;
				if (Kt5)
				{
					demxem += 1;
				}
				if (Kt7)
				{
					demxem += 1;
				}
				if (Kt8)
				{
					demxem += 1;
				}
				if (demxem == MotHai[BienChay])
				{
					ChuyenMau();
					KTPhim1 = false;
				}
				else//nhan phim 1 lan, ben trong Update se check trong 0.2s, neu trong khoang thoi gian do khong bam them 1 phim nao nua thi game se thua
				{
					KTPhim1 = true;
					TGPhim1 = Time.time;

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
				if (i != 9 && i != 10 && i != 11 && i != 12)//nhan nham nut cua nhom khac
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
	/// Third position of group Button9 to Button12, setting Kt7. Button11 starts black, but BatDau
	/// is false until Button6 is tapped, so tapping Button11 first does not score.
	/// </summary>
	public void Button11Click()
	{
		gox = GameObject.Find("Button11");
		imx = gox.GetComponent<Image>();


		if (BatDau && !KetThuc)
		{
			if (imx.sprite == BlackS)
			{
				imx.sprite = BlueS;
				Kt7 = true;
				CrScore += 1;
				int demxem = 1;
				if (Kt5)
				{
					demxem += 1;
				}
				if (Kt6)
				{
					demxem += 1;
				}
				if (Kt8)
				{
					demxem += 1;
				}
				if (demxem == MotHai[BienChay])
				{
					ChuyenMau();
					KTPhim1 = false;
				}
				else//nhan phim 1 lan, ben trong Update se check trong 0.2s, neu trong khoang thoi gian do khong bam them 1 phim nao nua thi game se thua
				{
					KTPhim1 = true;
					TGPhim1 = Time.time;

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
				if (i != 9 && i != 10 && i != 11 && i != 12)//nhan nham nut cua nhom khac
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
	/// Fourth position of group Button9 to Button12, setting Kt8. Its fail branch names Button12,
	/// so BlinkB alternates it between RedS and WhiteS.
	/// </summary>
	public void Button12Click()
	{
		gox = GameObject.Find("Button12");
		imx = gox.GetComponent<Image>();


		if (BatDau && !KetThuc)
		{
			if (imx.sprite == BlackS)
			{
				imx.sprite = BlueS;
				Kt8 = true;
				CrScore += 1;
				int demxem = 1;
				if (Kt5)
				{
					demxem += 1;
				}
				if (Kt7)
				{
					demxem += 1;
				}
				if (Kt6)
				{
					demxem += 1;
				}
				if (demxem == MotHai[BienChay])
				{
					ChuyenMau();
					KTPhim1 = false;
				}
				else//nhan phim 1 lan, ben trong Update se check trong 0.2s, neu trong khoang thoi gian do khong bam them 1 phim nao nua thi game se thua
				{
					KTPhim1 = true;
					TGPhim1 = Time.time;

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
				if (i != 9 && i != 10 && i != 11 && i != 12)//nhan nham nut cua nhom khac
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
	/// First position of group Button13 to Button16, setting Kt5; the check for lower black tiles
	/// skips buttons 13 to 16.
	/// </summary>
	public void Button13Click()
	{
		gox = GameObject.Find("Button13");
		imx = gox.GetComponent<Image>();


		if (BatDau && !KetThuc)
		{
			if (imx.sprite == BlackS)
			{
				imx.sprite = BlueS;
				Kt5 = true;
				CrScore += 1;
				int demxem = 1;
				if (Kt6)
				{
					demxem += 1;
				}
				if (Kt7)
				{
					demxem += 1;
				}
				if (Kt8)
				{
					demxem += 1;
				}
				if (demxem == MotHai[BienChay])
				{
					ChuyenMau();
					KTPhim1 = false;
				}
				else//nhan phim 1 lan, ben trong Update se check trong 0.2s, neu trong khoang thoi gian do khong bam them 1 phim nao nua thi game se thua
				{
					KTPhim1 = true;
					TGPhim1 = Time.time;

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
				if (i != 13 && i != 14 && i != 15 && i != 16)//nhan nham nut cua nhom khac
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
	/// Second position of group Button13 to Button16, setting Kt6. Button14 is one of the four
	/// tiles that start black.
	/// </summary>
	public void Button14Click()
	{
		gox = GameObject.Find("Button14");
		imx = gox.GetComponent<Image>();


		if (BatDau && !KetThuc)
		{
			if (imx.sprite == BlackS)
			{
				imx.sprite = BlueS;
				Kt6 = true;
				CrScore += 1;
				int demxem = 1;
				if (Kt5)
				{
					demxem += 1;
				}
				if (Kt7)
				{
					demxem += 1;
				}
				if (Kt8)
				{
					demxem += 1;
				}
				if (demxem == MotHai[BienChay])
				{
					ChuyenMau();
					KTPhim1 = false;
				}
				else//nhan phim 1 lan, ben trong Update se check trong 0.2s, neu trong khoang thoi gian do khong bam them 1 phim nao nua thi game se thua
				{
					KTPhim1 = true;
					TGPhim1 = Time.time;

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
				if (i != 13 && i != 14 && i != 15 && i != 16)//nhan nham nut cua nhom khac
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
	/// Third position of group Button13 to Button16, setting Kt7 and counting Kt5, Kt6 and Kt8
	/// toward MotHai[BienChay].
	/// </summary>
	public void Button15Click()
	{
		gox = GameObject.Find("Button15");
		imx = gox.GetComponent<Image>();


		if (BatDau && !KetThuc)
		{
			if (imx.sprite == BlackS)
			{
				imx.sprite = BlueS;
				Kt7 = true;
				CrScore += 1;
				int demxem = 1;
				if (Kt5)
				{
					demxem += 1;
				}
				if (Kt6)
				{
					demxem += 1;
				}
				if (Kt8)
				{
					demxem += 1;
				}
				if (demxem == MotHai[BienChay])
				{
					ChuyenMau();
					KTPhim1 = false;
				}
				else//nhan phim 1 lan, ben trong Update se check trong 0.2s, neu trong khoang thoi gian do khong bam them 1 phim nao nua thi game se thua
				{
					KTPhim1 = true;
					TGPhim1 = Time.time;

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
				if (i != 13 && i != 14 && i != 15 && i != 16)//nhan nham nut cua nhom khac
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
	/// Fourth position of group Button13 to Button16, setting Kt8; a completed row here calls
	/// ChuyenMau, which clears all four flags.
	/// </summary>
	public void Button16Click()
	{
		gox = GameObject.Find("Button16");
		imx = gox.GetComponent<Image>();


		if (BatDau && !KetThuc)
		{
			if (imx.sprite == BlackS)
			{
				imx.sprite = BlueS;
				Kt8 = true;
				CrScore += 1;
				int demxem = 1;
				if (Kt5)
				{
					demxem += 1;
				}
				if (Kt7)
				{
					demxem += 1;
				}
				if (Kt6)
				{
					demxem += 1;
				}
				if (demxem == MotHai[BienChay])
				{
					ChuyenMau();
					KTPhim1 = false;
				}
				else//nhan phim 1 lan, ben trong Update se check trong 0.2s, neu trong khoang thoi gian do khong bam them 1 phim nao nua thi game se thua
				{
					KTPhim1 = true;
					TGPhim1 = Time.time;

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
				if (i != 13 && i != 14 && i != 15 && i != 16)//nhan nham nut cua nhom khac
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
	/// First position of group Button17 to Button20, setting Kt5; the check for lower black tiles
	/// skips buttons 17 to 20.
	/// </summary>
	public void Button17Click()
	{
		gox = GameObject.Find("Button17");
		imx = gox.GetComponent<Image>();


		if (BatDau && !KetThuc)
		{
			if (imx.sprite == BlackS)
			{
				imx.sprite = BlueS;
				Kt5 = true;
				CrScore += 1;
				int demxem = 1;
				if (Kt6)
				{
					demxem += 1;
				}
				if (Kt7)
				{
					demxem += 1;
				}
				if (Kt8)
				{
					demxem += 1;
				}
				if (demxem == MotHai[BienChay])
				{
					ChuyenMau();
					KTPhim1 = false;
				}
				else//nhan phim 1 lan, ben trong Update se check trong 0.2s, neu trong khoang thoi gian do khong bam them 1 phim nao nua thi game se thua
				{
					KTPhim1 = true;
					TGPhim1 = Time.time;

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
				if (i != 17 && i != 18 && i != 19 && i != 20)//nhan nham nut cua nhom khac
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
	/// Second position of group Button17 to Button20, setting Kt6, with the same scoring, two-tap
	/// wait and fail rules as Button5Click.
	/// </summary>
	public void Button18Click()
	{
		gox = GameObject.Find("Button18");
		imx = gox.GetComponent<Image>();


		if (BatDau && !KetThuc)
		{
			if (imx.sprite == BlackS)
			{
				imx.sprite = BlueS;
				Kt6 = true;
				CrScore += 1;
				int demxem = 1;
				if (Kt5)
				{
					demxem += 1;
				}
				if (Kt7)
				{
					demxem += 1;
				}
				if (Kt8)
				{
					demxem += 1;
				}
				if (demxem == MotHai[BienChay])
				{
					ChuyenMau();
					KTPhim1 = false;
				}
				else//nhan phim 1 lan, ben trong Update se check trong 0.2s, neu trong khoang thoi gian do khong bam them 1 phim nao nua thi game se thua
				{
					KTPhim1 = true;
					TGPhim1 = Time.time;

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
				if (i != 17 && i != 18 && i != 19 && i != 20)//nhan nham nut cua nhom khac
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
	/// Third position of group Button17 to Button20, setting Kt7. A tap on a white tile here ends
	/// the run with Button19 blinking white.
	/// </summary>
	public void Button19Click()
	{
		gox = GameObject.Find("Button19");
		imx = gox.GetComponent<Image>();


		if (BatDau && !KetThuc)
		{
			if (imx.sprite == BlackS)
			{
				imx.sprite = BlueS;
				Kt7 = true;
				CrScore += 1;
				int demxem = 1;
				if (Kt5)
				{
					demxem += 1;
				}
				if (Kt6)
				{
					demxem += 1;
				}
				if (Kt8)
				{
					demxem += 1;
				}
				if (demxem == MotHai[BienChay])
				{
					ChuyenMau();
					KTPhim1 = false;
				}
				else//nhan phim 1 lan, ben trong Update se check trong 0.2s, neu trong khoang thoi gian do khong bam them 1 phim nao nua thi game se thua
				{
					KTPhim1 = true;
					TGPhim1 = Time.time;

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
				if (i != 17 && i != 18 && i != 19 && i != 20)//nhan nham nut cua nhom khac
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
	/// Fourth position of group Button17 to Button20, setting Kt8. Button20 starts black and is
	/// also the button kcc is measured from in Awake.
	/// </summary>
	public void Button20Click()
	{
		gox = GameObject.Find("Button20");
		imx = gox.GetComponent<Image>();


		if (BatDau && !KetThuc)
		{
			if (imx.sprite == BlackS)
			{
				imx.sprite = BlueS;
				Kt8 = true;
				CrScore += 1;
				int demxem = 1;
				if (Kt5)
				{
					demxem += 1;
				}
				if (Kt6)
				{
					demxem += 1;
				}
				if (Kt7)
				{
					demxem += 1;
				}
				if (demxem == MotHai[BienChay])
				{
					ChuyenMau();
					KTPhim1 = false;
				}
				else//nhan phim 1 lan, ben trong Update se check trong 0.2s, neu trong khoang thoi gian do khong bam them 1 phim nao nua thi game se thua
				{
					KTPhim1 = true;
					TGPhim1 = Time.time;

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
				if (i != 17 && i != 18 && i != 19 && i != 20)//nhan nham nut cua nhom khac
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
	/// Plays the current song row and moves on to the next one. The converted row holds two digits
	/// per note and is read in pairs, so the made-up row "0002" plays s[0] and s[2]. Codes of
	/// s.Length or more, such as 61 or the 99 that CharToNum gives for unknown characters, are
	/// skipped. An empty row plays nothing but still advances.
	/// </summary>
	void ChuyenMau()
	{
		for (int i = 0; i < BaiDuocChon[BienChay].Length / 2; i++)
		{
			int k = int.Parse(BaiDuocChon[BienChay].Substring(i*2,2));
			if (k < s.Length)
			{
				p[k] = AndroidNativeAudio.play(s[k], 1f, -1.0f, 1, 0, 1f);
			}
		}
		// Clearing the four flags starts the next row's tap count from zero in every group.
		Kt5 = false;
		Kt6 = false;
		Kt7 = false;
		Kt8 = false;

		// After the last row BienChay wraps to 0, so the song repeats: with DoDaiBai 100, row 99
		// is followed by row 0.
		if (BienChay < DoDaiBai -1)
		{
			BienChay += 1;
		}
		else
		{
			BienChay = 0;
		}
	}

	/// <summary>
	/// Writes the final score to ScoreGO and plays samples 10, 20 and 30 together. Every loss path
	/// in this class calls it when it sets KetThuc.
	/// </summary>
	void PlayFail()
	{
		Text HSTEXT = ScoreGO.GetComponent<Text>();
		HSTEXT.text = CrScore.ToString();

		p[10] = AndroidNativeAudio.play(s[10], 1f, -1.0f, 1, 0, 1f);
		p[20] = AndroidNativeAudio.play(s[20], 1f, -1.0f, 1, 0, 1f);
		p[30] = AndroidNativeAudio.play(s[30], 1f, -1.0f, 1, 0, 1f);
	}

	/// <summary>
	/// Looks up the button by name on every call and sets its sprite; Update calls it each frame
	/// while KTBlink is true. Nothing in this class clears KTBlink, so the flashing goes on under
	/// the game-over canvas until the scene changes. While Time.timeScale is 0, Time.time stops and
	/// the tile keeps its current sprite.
	/// </summary>
	void BlinkB(string tenNut, Sprite mau)
	{
		bti = GameObject.Find(tenNut);
		imi = bti.GetComponent<Image>();


		// This alternates every 0.1 s: Time.time * 10 truncated to an int flips parity each tenth
		// of a second. At 1.25 s, 12 is even, so the tile shows mau; at 1.35 s, 13 is odd, so it
		// shows RedS.
		if ((int)(Time.time * 10) % 2 == 1)
		{
			imi.sprite = RedS;
		}
		else
		{
			imi.sprite = mau;
		}
	}







	/// <summary>
	/// Runs every frame in this order: end-of-run bookkeeping, the Escape pause toggle, the wait
	/// canvas and interstitial, blinking and the game-over switch, the two-tap timeout, and the
	/// KTChuyenNguoc lift. The timeout and the lift set KetThuc after the bookkeeping check, so in
	/// those cases the bookkeeping runs on the following frame.
	/// </summary>
	void Update()
	{

		// Runs once per round because of KTSetKetThuc. The whole score becomes diamonds: a score
		// of 57 with 200 stored gives 257.
		if (KetThuc && !KTSetKetThuc)
		{
			KTSetKetThuc = true;
			CanGuide.enabled = false;

			PlayerPrefs.SetInt("Diamonds", PlayerPrefs.GetInt("Diamonds") + CrScore);
			TextDM.text = PlayerPrefs.GetInt("Diamonds").ToString();
			// Only a strictly higher score replaces the stored best, so an equal score takes the
			// red branch. A new best also sets KTHighScore, which starts the text pulse at the end
			// of Update.
			if (CrScore > PlayerPrefs.GetInt(HIGHSCORE))
			{
				Image im = ImageGO.GetComponent<Image>();
				im.sprite = GreenS;
				PlayerPrefs.SetInt(HIGHSCORE, CrScore);
				textnewbest = EasyGO.GetComponent<Text>();
				textnewbest.text = "NEW BEST SCORE";
				KTHighScore = true;
				Text textScore = ScoreGO.GetComponent<Text>();
				textScore.text = CrScore.ToString();
				HSS.Play();


			}
			else
			{
				Image im = ImageGO.GetComponent<Image>();
				im.sprite = RedS;
				Text HSTEXT = EasyGO.GetComponent<Text>();
				HSTEXT.text = "BEST SCORE: " + PlayerPrefs.GetInt(HIGHSCORE).ToString();

				Text textScore = ScoreGO.GetComponent<Text>();
				textScore.text = CrScore.ToString();
				FailS.Play();
			}





		}

		// Escape toggles the quit canvas and freezes scaled time. Update keeps running at
		// timeScale 0, so a second Escape resumes; meanwhile the 0.2 s window and every BDDemBlink
		// timer stand still, because they use Time.time.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			ClickS.Play();
			if (CanQuit.enabled == false)
			{
				CanQuit.enabled = true;
				Time.timeScale = 0;
			}
			else
			{
				CanQuit.enabled = false;
				Time.timeScale = 1;
			}
		}





		// Only players with DaNoAds 0 get this sequence, timed from BDDemBlink. CanWait is shown
		// only if a frame falls between 0.8 and 1.0 s, the interstitial is requested once after
		// 1.3 s, and CanWait is hidden after 1.5 s, when the game-over canvas also appears.
		if (KetThuc && PlayerPrefs.GetInt("DaNoAds") == 0)
		{
			if (Time.time-BDDemBlink >0.8 && Time.time-BDDemBlink <1 && !kthiencanwait)
			{
				CanWait.enabled = true;
				kthiencanwait = true;
			}
			if (Time.time-BDDemBlink >1.5 && kthiencanwait)
			{
				CanWait.enabled = false;
				kthiencanwait = false;
			}
			if (Time.time-BDDemBlink >1.3 && !kthienqc)
			{
				AdmobVNTIS_Interstitial._showInterstitialImmediately();
				kthienqc = true;
			}
		}









		// After tgblink seconds the game-over canvas replaces the play canvas; the same
		// assignments repeat every frame after that.
		if (KTBlink)
		{
			BlinkB(ButtonBiBlink, MauBiBlink);
			if (Time.time - BDDemBlink > tgblink)
			{
				CanGO.enabled = true; 
				CanPlay.enabled = false; 
			}

		}





		// Every loss path in this class also sets KTBlink, so this branch runs only when KetThuc
		// becomes true while KTBlink is still false.
		if (KetThuc && !KTBlink)
		{
			if (Time.time - BDDemBlink > tgblink)
			{
				CanGO.enabled = true; 
				CanPlay.enabled = false; 
			}
		}




		// A two-tap row got only one tap within TGGiuaHaiPhim. The run ends on the lowest black
		// tile among all twenty buttons: if Button6 and Button11 are black at y 300 and 700,
		// Button6 blinks.
		if (KTPhim1)
		{
			if (Time.time - TGPhim1 > TGGiuaHaiPhim)//neu 0.2s ma khong bam them phim nao nua
			{
				Speed = 0;
				// 99999 is a start value above any on-screen y. If no black tile is found, vtmin
				// stays 1 and Button1 blinks.
				float minY = 99999;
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





		// DiChuyenScript sets KTChuyenNguoc when a row that still holds a black tile comes down to
		// Button100. Every button is then raised by kc, and the four buttons of group NhomBi are
		// reset to the bottom row position Vt3Day1 as white tiles, ending the run.
		if (KTChuyenNguoc)
		{
			// Every button is lifted by kc before the group at NhomBi is dropped to Vt3Day1's y,
			// so the other groups keep their spacing relative to each other while the reset group
			// moves to the bottom position.
			for (int i = 1; i < 21; i++)
			{
				gox = GameObject.Find("Button" + i.ToString());
				Vector3 temp = gox.transform.position;
				temp.y += kc;
				gox.transform.position = temp;
			}

			// NhomBi must be the first number of a group: with NhomBi 9, the loop resets Button9
			// to Button12.
			for (int i = NhomBi; i < NhomBi + 4; i++)
			{
				gox = GameObject.Find("Button" + i.ToString());
				Vt3Tam = gox.transform.position;
				Vt3Tam.y = Vt3Day1.y;
				gox.transform.position = Vt3Tam;
				imx = gox.GetComponent<Image>();
				imx.sprite = WhiteS;
			}
			// The flag is cleared so the lift runs once per signal, and the run then ends with the
			// blink timer and the fail sound.
			KTChuyenNguoc = false;
			KetThuc = true;
			BDDemBlink = Time.time;
			KTBlink = true;
			PlayFail();
		}

		// Alpha follows sin(Time.time * 40), a cycle of about 0.157 s (2π / 40); the sine is
		// negative for half of each cycle.
		if (KTHighScore)
		{
			textnewbest.color = new Color(textnewbest.color.r, textnewbest.color.g, textnewbest.color.b, Mathf.Sin(Time.time*40));
		}

	}

	/// <summary>
	/// Maps one row character to a two-digit sample code, fixed by the order of this chain: '1'
	/// gives "00", '!' "01", '2' "02", and so on up to 'M' "61" and '?' "62". Any other character
	/// gives "99". Every result is exactly two characters, which ChuyenMau's two-character
	/// Substring relies on.
	/// </summary>
	public string CharToNum(char c)
	{
		string o = "";
		if (c == '1')
		{
			o = "00";
		}
		else if (c == '!')
		{
			o = "01";
		}
		else if (c == '2')
		{
			o = "02";
		}
		else if (c == '@')
		{
			o = "03";
		}
		else if (c == '3')
		{
			o = "04";
		}
		else if (c == '4')
		{
			o = "05";
		}
		else if (c == '$')
		{
			o = "06";
		}
		else if (c == '5')
		{
			o = "07";
		}
		else if (c == '%')
		{
			o = "08";
		}
		else if (c == '6')
		{
			o = "09";
		}
		else if (c == '^')
		{
			o = "10";
		}
		else if (c == '7')
		{
			o = "11";
		}
		else if (c == '8')
		{
			o = "12";
		}
		else if (c == '*')
		{
			o = "13";
		}
		else if (c == '9')
		{
			o = "14";
		}
		else if (c == '(')
		{
			o = "15";
		}
		else if (c == '0')
		{
			o = "16";
		}
		else if (c == 'q')
		{
			o = "17";
		}
		else if (c == 'Q')
		{
			o = "18";
		}
		else if (c == 'w')
		{
			o = "19";
		}
		else if (c == 'W')
		{
			o = "20";
		}
		else if (c == 'e')
		{
			o = "21";
		}
		else if (c == 'E')
		{
			o = "22";
		}
		else if (c == 'r')
		{
			o = "23";
		}
		else if (c == 't')
		{
			o = "24";
		}
		else if (c == 'T')
		{
			o = "25";
		}
		else if (c == 'y')
		{
			o = "26";
		}
		else if (c == 'Y')
		{
			o = "27";
		}
		else if (c == 'u')
		{
			o = "28";
		}
		else if (c == 'i')
		{
			o = "29";
		}
		else if (c == 'I')
		{
			o = "30";
		}
		else if (c == 'o')
		{
			o = "31";
		}
		else if (c == 'O')
		{
			o = "32";
		}
		else if (c == 'p')
		{
			o = "33";
		}
		else if (c == 'P')
		{
			o = "34";
		}
		else if (c == 'a')
		{
			o = "35";
		}
		else if (c == 's')
		{
			o = "36";
		}
		else if (c == 'S')
		{
			o = "37";
		}
		else if (c == 'd')
		{
			o = "38";
		}
		else if (c == 'D')
		{
			o = "39";
		}
		else if (c == 'f')
		{
			o = "40";
		}
		else if (c == 'g')
		{
			o = "41";
		}
		else if (c == 'G')
		{
			o = "42";
		}
		else if (c == 'h')
		{
			o = "43";
		}
		else if (c == 'H')
		{
			o = "44";
		}
		else if (c == 'j')
		{
			o = "45";
		}
		else if (c == 'J')
		{
			o = "46";
		}
		else if (c == 'k')
		{
			o = "47";
		}
		else if (c == 'l')
		{
			o = "48";
		}
		else if (c == 'L')
		{
			o = "49";
		}
		else if (c == 'z')
		{
			o = "50";
		}
		else if (c == 'Z')
		{
			o = "51";
		}
		else if (c == 'x')
		{
			o = "52";
		}
		else if (c == 'c')
		{
			o = "53";
		}
		else if (c == 'C')
		{
			o = "54";
		}
		else if (c == 'v')
		{
			o = "55";
		}
		else if (c == 'V')
		{
			o = "56";
		}
		else if (c == 'b')
		{
			o = "57";
		}
		else if (c == 'B')
		{
			o = "58";
		}
		else if (c == 'n')
		{
			o = "59";
		}
		else if (c == 'm')
		{
			o = "60";
		}
		else if (c == 'M')
		{
			o = "61";
		}
		else if (c == '?')
		{
			o = "62";
		}
		else
		{
			o = "99";
		}

		return o;

	}

	/// <summary>
	/// Plays the single sample for one row character. Each case uses the index that CharToNum
	/// returns for the same character: 'Q' gives "18" there and plays s[18] here.
	/// </summary>
	void PlayPiano(char C)
	{
		switch (C)
		{
		case '1':
			{
				p[0] = AndroidNativeAudio.play(s[0], 1f, -1.0f, 1, 0, 1f);
				break;
			}
		case '!':
			{
				p[1] = AndroidNativeAudio.play(s[1], 1f, -1.0f, 1, 0, 1f);
				break;
			}
		case '2':
			{
				p[2] = AndroidNativeAudio.play(s[2], 1f, -1.0f, 1, 0, 1f);
				break;
			}
		case '@':
			{
				p[3] = AndroidNativeAudio.play(s[3], 1f, -1.0f, 1, 0, 1f);
				break;
			}
		case '3':
			{
				p[4] = AndroidNativeAudio.play(s[4], 1f, -1.0f, 1, 0, 1f);
				break;
			}
		case '4':
			{
				p[5] = AndroidNativeAudio.play(s[5], 1f, -1.0f, 1, 0, 1f);
				break;
			}
		case '$':
			{
				p[6] = AndroidNativeAudio.play(s[6], 1f, -1.0f, 1, 0, 1f);
				break;
			}
		case '5':
			{
				p[7] = AndroidNativeAudio.play(s[7], 1f, -1.0f, 1, 0, 1f);
				break;
			}
		case '%':
			{
				p[8] = AndroidNativeAudio.play(s[8], 1f, -1.0f, 1, 0, 1f);
				break;
			}
		case '6':
			{
				p[9] = AndroidNativeAudio.play(s[9], 1f, -1.0f, 1, 0, 1f);
				break;
			}
		case '^':
			{
				p[10] = AndroidNativeAudio.play(s[10], 1f, -1.0f, 1, 0, 1f);
				break;
			}
		case '7':
			{
				p[11] = AndroidNativeAudio.play(s[11], 1f, -1.0f, 1, 0, 1f);
				break;
			}
		case '8':
			{
				p[12] = AndroidNativeAudio.play(s[12], 1f, -1.0f, 1, 0, 1f);
				break;
			}
		case '*':
			{
				p[13] = AndroidNativeAudio.play(s[13], 1f, -1.0f, 1, 0, 1f);
				break;
			}
		case '9':
			{
				p[14] = AndroidNativeAudio.play(s[14], 1f, -1.0f, 1, 0, 1f);
				break;
			}
		case '(':
			{
				p[15] = AndroidNativeAudio.play(s[15], 1f, -1.0f, 1, 0, 1f);
				break;
			}
		case '0':
			{
				p[16] = AndroidNativeAudio.play(s[16], 1f, -1.0f, 1, 0, 1f);
				break;
			}
		case 'q':
			{
				p[17] = AndroidNativeAudio.play(s[17], 1f, -1.0f, 1, 0, 1f);
				break;
			}
		case 'Q':
			{
				p[18] = AndroidNativeAudio.play(s[18], 1f, -1.0f, 1, 0, 1f);
				break;
			}
		case 'w':
			{
				p[19] = AndroidNativeAudio.play(s[19], 1f, -1.0f, 1, 0, 1f);
				break;
			}
		case 'W':
			{
				p[20] = AndroidNativeAudio.play(s[20], 1f, -1.0f, 1, 0, 1f);
				break;
			}
		case 'e':
			{
				p[21] = AndroidNativeAudio.play(s[21], 1f, -1.0f, 1, 0, 1f);
				break;
			}
		case 'E':
			{
				p[22] = AndroidNativeAudio.play(s[22], 1f, -1.0f, 1, 0, 1f);
				break;
			}
		case 'r':
			{
				p[23] = AndroidNativeAudio.play(s[23], 1f, -1.0f, 1, 0, 1f);
				break;
			}
		case 't':
			{
				p[24] = AndroidNativeAudio.play(s[24], 1f, -1.0f, 1, 0, 1f);
				break;
			}
		case 'T':
			{
				p[25] = AndroidNativeAudio.play(s[25], 1f, -1.0f, 1, 0, 1f);
				break;
			}
		case 'y':
			{
				p[26] = AndroidNativeAudio.play(s[26], 1f, -1.0f, 1, 0, 1f);
				break;
			}
		case 'Y':
			{
				p[27] = AndroidNativeAudio.play(s[27], 1f, -1.0f, 1, 0, 1f);
				break;
			}
		case 'u':
			{
				p[28] = AndroidNativeAudio.play(s[28], 1f, -1.0f, 1, 0, 1f);
				break;
			}
		case 'i':
			{
				p[29] = AndroidNativeAudio.play(s[29], 1f, -1.0f, 1, 0, 1f);
				break;
			}
		case 'I':
			{
				p[30] = AndroidNativeAudio.play(s[30], 1f, -1.0f, 1, 0, 1f);
				break;
			}
		case 'o':
			{
				p[31] = AndroidNativeAudio.play(s[31], 1f, -1.0f, 1, 0, 1f);
				break;
			}
		case 'O':
			{
				p[32] = AndroidNativeAudio.play(s[32], 1f, -1.0f, 1, 0, 1f);
				break;
			}
		case 'p':
			{
				p[33] = AndroidNativeAudio.play(s[33], 1f, -1.0f, 1, 0, 1f);
				break;
			}
		case 'P':
			{
				p[34] = AndroidNativeAudio.play(s[34], 1f, -1.0f, 1, 0, 1f);
				break;
			}
		case 'a':
			{
				p[35] = AndroidNativeAudio.play(s[35], 1f, -1.0f, 1, 0, 1f);
				break;
			}
		case 's':
			{
				p[36] = AndroidNativeAudio.play(s[36], 1f, -1.0f, 1, 0, 1f);
				break;
			}
		case 'S':
			{
				p[37] = AndroidNativeAudio.play(s[37], 1f, -1.0f, 1, 0, 1f);
				break;
			}
		case 'd':
			{
				p[38] = AndroidNativeAudio.play(s[38], 1f, -1.0f, 1, 0, 1f);
				break;
			}
		case 'D':
			{
				p[39] = AndroidNativeAudio.play(s[39], 1f, -1.0f, 1, 0, 1f);
				break;
			}
		case 'f':
			{
				p[40] = AndroidNativeAudio.play(s[40], 1f, -1.0f, 1, 0, 1f);
				break;
			}
		case 'g':
			{
				p[41] = AndroidNativeAudio.play(s[41], 1f, -1.0f, 1, 0, 1f);
				break;
			}
		case 'G':
			{
				p[42] = AndroidNativeAudio.play(s[42], 1f, -1.0f, 1, 0, 1f);
				break;
			}
		case 'h':
			{
				p[43] = AndroidNativeAudio.play(s[43], 1f, -1.0f, 1, 0, 1f);
				break;
			}
		case 'H':
			{
				p[44] = AndroidNativeAudio.play(s[44], 1f, -1.0f, 1, 0, 1f);
				break;
			}
		case 'j':
			{
				p[45] = AndroidNativeAudio.play(s[45], 1f, -1.0f, 1, 0, 1f);
				break;
			}
		case 'J':
			{
				p[46] = AndroidNativeAudio.play(s[46], 1f, -1.0f, 1, 0, 1f);
				break;
			}
		case 'k':
			{
				p[47] = AndroidNativeAudio.play(s[47], 1f, -1.0f, 1, 0, 1f);
				break;
			}
		case 'l':
			{
				p[48] = AndroidNativeAudio.play(s[48], 1f, -1.0f, 1, 0, 1f);
				break;
			}
		case 'L':
			{
				p[49] = AndroidNativeAudio.play(s[49], 1f, -1.0f, 1, 0, 1f);
				break;
			}
		case 'z':
			{
				p[50] = AndroidNativeAudio.play(s[50], 1f, -1.0f, 1, 0, 1f);
				break;
			}
		case 'Z':
			{
				p[51] = AndroidNativeAudio.play(s[51], 1f, -1.0f, 1, 0, 1f);
				break;
			}
		case 'x':
			{
				p[52] = AndroidNativeAudio.play(s[52], 1f, -1.0f, 1, 0, 1f);
				break;
			}
		case 'c':
			{
				p[53] = AndroidNativeAudio.play(s[53], 1f, -1.0f, 1, 0, 1f);
				break;
			}
		case 'C':
			{
				p[54] = AndroidNativeAudio.play(s[54], 1f, -1.0f, 1, 0, 1f);
				break;
			}
		case 'v':
			{
				p[55] = AndroidNativeAudio.play(s[55], 1f, -1.0f, 1, 0, 1f);
				break;
			}
		case 'V':
			{
				p[56] = AndroidNativeAudio.play(s[56], 1f, -1.0f, 1, 0, 1f);
				break;
			}
		case 'b':
			{
				p[57] = AndroidNativeAudio.play(s[57], 1f, -1.0f, 1, 0, 1f);
				break;
			}
		case 'B':
			{
				p[58] = AndroidNativeAudio.play(s[58], 1f, -1.0f, 1, 0, 1f);
				break;
			}
		case 'n':
			{
				p[59] = AndroidNativeAudio.play(s[59], 1f, -1.0f, 1, 0, 1f);
				break;
			}
		case 'm':
			{
				p[60] = AndroidNativeAudio.play(s[60], 1f, -1.0f, 1, 0, 1f);
				break;
			}
		case 'M':
			{
				p[61] = AndroidNativeAudio.play(s[61], 1f, -1.0f, 1, 0, 1f);
				break;
			}
		case '?':
			{
				p[62] = AndroidNativeAudio.play(s[62], 1f, -1.0f, 1, 0, 1f);
				break;
			}

		}




	}

	/// <summary>
	/// Undoes the Escape pause: it restores timeScale and hides the quit canvas.
	/// </summary>
	public void ResumeClick()
	{
		ClickS.Play();
		Time.timeScale = 1;
		CanQuit.enabled = false;
	}

	/// <summary>
	/// Plays the click sound, then opens a store page in the browser.
	/// </summary>
	public void MoreGameClick()
	{
		ClickS.Play();

		Application.OpenURL("https://play.google.com/store/apps/developer?id=zalvaZo+Games");
	}

	/// <summary>
	/// Unloads all 61 samples by their IDs and releases the pool before loading the Menu scene.
	/// timeScale is reset so that Menu does not start frozen when Home is pressed from the pause
	/// canvas.
	/// </summary>
	public void HomeClick()
	{
		for (int i = 0; i < 61; i++) {
			AndroidNativeAudio.unload (s [i]);
		}
		AndroidNativeAudio.releasePool ();	
		ClickS.Play();
		Time.timeScale = 1;
		SceneManager.LoadScene("Menu");
	}

	/// <summary>
	/// Reloads this scene without unloading samples. Because DaLoadSound is 1, the new Awake reads
	/// the cached IDs and increments the round counter again.
	/// </summary>
	public void RePlayClick()
	{
		ClickS.Play();
		Time.timeScale = 1;
		SceneManager.LoadScene("Play1");
	}

	/// <summary>
	/// Closes the application at once, with no click sound.
	/// </summary>
	public void QuitClick()
	{
		Application.Quit();
	}

	/// <summary>
	/// Plays the click sound and runs the share coroutine.
	/// </summary>
	public void ShareClick()
	{
		ClickS.Play();
		StartCoroutine(ShareAndroidText());
	}

	/// <summary>
	/// Opens the game's store listing through the market scheme.
	/// </summary>
	public void RateClick()
	{
		ClickS.Play();
		Application.OpenURL("market://details?id=qhpgames.arianagrandepianotiles");
	}
		
		/// <summary>
		/// Builds an Android ACTION_SEND intent of type text/plain carrying subject and body, wraps
		/// it in a chooser titled "Share Via" and starts it from Unity's current activity. It first
		/// waits for the end of the frame. It relies on the Android Java classes, so it works only
		/// on Android.
		/// </summary>
		IEnumerator ShareAndroidText()
		{
			yield return new WaitForEndOfFrame();
			AndroidJavaClass intentClass = new AndroidJavaClass ("android.content.Intent");
			AndroidJavaObject intentObject = new AndroidJavaObject ("android.content.Intent");
			intentObject.Call<AndroidJavaObject> ("setAction", intentClass.GetStatic<string> ("ACTION_SEND"));
			intentObject.Call<AndroidJavaObject> ("setType", "text/plain");
			intentObject.Call<AndroidJavaObject> ("putExtra", intentClass.GetStatic<string> ("EXTRA_SUBJECT"), subject);
			intentObject.Call<AndroidJavaObject> ("putExtra", intentClass.GetStatic<string> ("EXTRA_TEXT"),body);
			AndroidJavaClass unity = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
			AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject> ("currentActivity");
			AndroidJavaObject jChooser = intentClass.CallStatic<AndroidJavaObject> ("createChooser", intentObject, "Share Via");
			currentActivity.Call ("startActivity", jChooser);
		}
		/// <summary>
		/// Sets PlayGame so that later Awake calls sign in on their own, then signs in. On success
		/// it stores DaLogin, reports six best scores and opens the leaderboards.
		/// </summary>
		public void TopClick()
		{
			ClickS.Play();
			// The Play Games platform is activated here before authenticating. The scores below
			// are sent, and the leaderboards shown, once the sign-in succeeds.
			PlayGamesPlatform.Activate ();
			PlayerPrefs.SetInt ("PlayGame", 1);

				Social.localUser.Authenticate((bool success) =>
					{
						if (success)
						{
							PlayerPrefs.SetInt ("DaLogin", 1);

							// Each report reads its key with the default 0, so a mode never played
							// submits 0; the empty callbacks ignore the outcome.
							Social.ReportScore(PlayerPrefs.GetInt("HighScorePlay0"), "LEADERBOARD_ID_PLAY0", (bool success) =>
								{
								});
							Social.ReportScore(PlayerPrefs.GetInt("HighScorePlay1"), "LEADERBOARD_ID_PLAY1", (bool success) =>
								{
				
								});
							Social.ReportScore(PlayerPrefs.GetInt("HighScorePlay2"), "LEADERBOARD_ID_PLAY2", (bool success) =>
								{
								});
							Social.ReportScore(PlayerPrefs.GetInt("HighScorePlay3"), "LEADERBOARD_ID_PLAY3", (bool success) =>
								{
				
								});
							Social.ReportScore(PlayerPrefs.GetInt("HighScorePlay4"), "LEADERBOARD_ID_PLAY4", (bool success) =>
								{
								});
							Social.ReportScore(PlayerPrefs.GetInt("HighScorePlay5"), "LEADERBOARD_ID_PLAY5", (bool success) =>
								{
								});
							// The leaderboard UI opens right after the reports are sent, without
							// waiting for their callbacks.
							Social.ShowLeaderboardUI();
						}
					});
		}
	}
