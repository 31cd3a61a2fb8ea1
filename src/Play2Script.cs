/*
 * Runs a timed piano-tiles round on sixteen UI buttons named Button1 to Button16, four per row,
 * where the row Button5–Button8 is the one the player taps. Awake loads or reuses 61 native sound
 * samples and measures the shortest song. Start picks one of fifteen note arrays, builds the
 * per-row tile counts with Init and paints the first three rows. Each completed row is handed to
 * ChuyenMau through a short delay in Update, which plays that row's notes, copies every row into
 * the next lower-numbered row and refills the top. The round ends on a wrong or missed tap or
 * after the last row; the elapsed time is the score, kept as a best in PlayerPrefs (lower is
 * better) and added to diamonds.
 */
using GooglePlayGames;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Play2Script : MonoBehaviour
{
    /// <summary>
    /// Sprites double as tile states and are compared by reference: BlackS is a tile still to tap,
    /// BlueS one already tapped, WhiteS an empty cell, TranS a cell past the end of the song, and
    /// RedS and GreenS are used for blinking and the result banner.
    /// </summary>
    public Sprite BlackS;
    public Sprite WhiteS;
    public Sprite TranS;
    public Sprite BlueS;
    public Sprite RedS;
    public Sprite GreenS;

    /// <summary>
    /// Scratch references reused by ChuyenMau and BlinkB; they carry nothing between calls.
    /// </summary>
    GameObject bti;
    GameObject btj;

    /// <summary>
    /// Game-over panel parts found by name in Start: ImageGO's sprite turns green on completion,
    /// EasyGO holds the best-score line and ScoreGO the final score or the failure percentage.
    /// </summary>
    GameObject ImageGO;
    GameObject TextGO;
    GameObject EasyGO;
    GameObject ScoreGO;

    Image imi;
    Image imj;

    /// <summary>
    /// Scratch references used by NhanPhim and Update while checking a single button.
    /// </summary>
    GameObject gox;
    Image imx;

    /// <summary>
    /// Assigned from Au by position at the end of Start (0 click, 1 finish, 2 fail, 3 new best), so
    /// the order of AudioSource components on this object matters.
    /// </summary>
    AudioSource ClickS;
    AudioSource FinishS;
    AudioSource FailS;
    AudioSource HSS;
    Text textSong;
    /// <summary>
    /// Set when every black tile in the row has been tapped; Update runs ChuyenMau once more than
    /// 0.05 s has passed since TGChuyenMau, so the blue tile is visible briefly before the rows
    /// move.
    /// </summary>
    float TGChuyenMau;
    bool KTChuyenMau;

    /// <summary>
    /// Screens toggled by enabling canvases: play, background and guide during the round, CanGO at
    /// the end, CanQuit as the pause dialog and CanWait as a short overlay before the interstitial.
    /// </summary>
    Canvas CanGO;
    Canvas CanPlay;
    Canvas CanGuide;
    Canvas CanNen;
    Canvas CanQuit;
    Canvas CanWait;

    AudioSource[] Au;

    /// <summary>
    /// Marks a two-tile row in which only one tile has been tapped; Update fails the round if a
    /// black tile is still in Button5–Button8 more than TGGiuaHaiPhim seconds after TGPhim1.
    /// </summary>
    bool KTPhim1;
    float TGPhim1;

    /// <summary>
    /// Starts high only so the search in Awake can lower it to the length of the shortest song; the
    /// result scales the score in Update.
    /// </summary>
    private int DoDaiMin = 9999;
    /// <summary>
    /// PlayerPrefs key of the current mode's best score; Start switches it to HighScorePlay3 in
    /// easy mode. Scores are times, so a smaller value is better and 9999 means no best recorded.
    /// </summary>
    string HIGHSCORE = "HighScorePlay2";
    bool KTHighScore;

    public int[] MotHai; // moi hang 1 phim hay 2 phim
    /// <summary>
    /// DoDaiBai is the number of rows in the chosen song; BienChay counts rows cleared so far and
    /// indexes the current row in MotHai and BaiDuocChon.
    /// </summary>
    public int DoDaiBai;
    public int BienChay;

    float TGGiuaHaiPhim = 0.2f;
    private float DemBlink;
    /// <summary>
    /// Time at which the round ended; the blink, the wait overlay, the interstitial and the switch
    /// to the game-over canvas are all timed from it.
    /// </summary>
    public float BDDemBlink;
    private bool KTBlink;
    private string ButtonBiBlink;
    private Sprite MauBiBlink;
    /// <summary>
    /// CS is the running score while playing; CrScore is its integer part, refreshed at the end of
    /// every Update and fixed once KetThuc stops CS from changing.
    /// </summary>
    public int CrScore;
    private float CS;

    /// <summary>
    /// BatDau is set by the first tap and KetThuc when the round ends by failure or completion;
    /// taps and the clock only count while BatDau is true and KetThuc is false.
    /// </summary>
    public bool BatDau;
    public bool KetThuc;
    private float BatDauDem;
    /// <summary>
    /// Elapsed play time, Time.time minus BatDauDem, recomputed each frame while the round runs.
    /// </summary>
    public float TongTG;

    /// <summary>
    /// Which of Button5–Button8 have been tapped in the current row; cleared by ChuyenMau after
    /// each shift.
    /// </summary>
    public bool Kt5;
    public bool Kt6;
    public bool Kt7;
    public bool Kt8;

    /// <summary>
    /// Number of purchased songs, counted in Start when a random song is requested.
    /// </summary>
    private int SoBaiUnlock;

    public float Speed;
    /// <summary>
    /// Seconds after the round ends before the game-over canvas replaces the play canvases.
    /// </summary>
    float tgblink = 1.5f;

    /// <summary>
    /// Subject and body handed to the Android share sheet by ShareAndroidText.
    /// </summary>
    string subject = "Ariana Endless Tiles";
    string body = "Get Ariana Endless Tiles On GooglePlay: https://play.google.com/store/apps/details?id=obvevik.arianagrandepianotiles ";

    /// <summary>
    /// kthienqc limits the interstitial to one request per round, kthiencanwait tracks whether the
    /// wait overlay is up, and KTKetThuc makes the diamond credit happen once.
    /// </summary>
    bool kthienqc;
    bool kthiencanwait;
    bool KTKetThuc;
    private Text TextDM;
    Text textnewbest;

    /// <summary>
    /// BaiDuocChon is the song set by ChonBai; s holds the 61 loaded sample IDs and p the value
    /// returned by the latest play of each sample, both indexed by position in PhimDan.
    /// </summary>
    private string[] BaiDuocChon;
    public int ktint;
    public int[] s;
    public int[] p;

    // Thu tu cac phim tuong ung voi am thanh s[0], s[1], ...
    private static readonly string PhimDan = "1!2@34$5%6^78*9(0qQwWeErtTyYuiIoOpPasSdDfgGhHjJklLzZxcCvVbBnmM?";

    // Song 1
    string TenBai1 = "Side To Side";
    /// <summary>
    /// Each element is one row of the song: its characters are the notes sounded when that row
    /// clears, an empty string is a silent row, and in hard mode a string of two or more characters
    /// makes the row need two tiles.
    /// </summary>
    string[] Bai1 = { "T", "I", "I", "p", "",
        "p", "a", "QeT", "", "",
        "", "QeT", "", "", "",
        "*0W", "T", "I", "I", "0Wrp",
        "", "p", "a", "QeTS", "",
        "", "", "QeT", "", "",
        "", "*0W", "", "", "",
        "0Wr", "p", "a", "S", "9Qea",
        "S", "p", "I", "9Qeu", "u",
        "O", "I", "0Wru", "u", "O",
        "I", "0Wru", "", "I", "",
        "", "QeT", "",  "", "",
        "QeT", "", "", "", "QeT",
        "u" , "u", "u", "u", "u",
        "$e", "", "", "*", "Qe",
        "Q", "*y", "u", "@Wy", "y",
        "y", "@y","rI", "", "3u",
        "u", "$eu", "u", "", "*",
        "Qe", "Q", "*y", "u", "@Wy",
        "y", "y", "@y", "rI", "", "3u", "u",
        "2eu", "u", "", "6", "9e", "9",
        "6y", "y", "3Wy", "y", "y",
        "7y", "W", "0y", "7", "0QT",
        "$", "e", "", "*", "Qe",
        "Q", "*", "", "!e", "",
        "", "@u", "eu", "u", "3u", "u", 
        "$e", "", "", "*", "Qe",
        "Q", "*y", "u", "@Wy", "y",
        "y", "@y", "rI", "", "3u", "u",
        "ue$", "u", "", "*", "Qe",
        "Q", "*y", "u", "@Wy", "y",
        "y", "@y", "rI", "", "3u", "u",
        "2eu", "u", "", "6", "9e",
        "9", "6y", "y", "3Wy", "y",
        "y", "7y", "W", "0y", "7",
        "0QT", "$", "e", "", "*",
        "Qe", "Qy", "*", "T", "@Q",
        "e", "", "@", "Q", "", "3u",
        "", "$QeI", "", "Q", "",
        "", "QS", "", "!*ua", "*",
        "p", "", "30uO", "", "0p",
        "0", "$QeI", "", "Q", "",
        "", "QS", "", "!*ua", "*",
        "", "p", "30uO", "O", "0p",
        "0O", "29eI", "", "9", "9",
        "", "", "9S", "", "30ua",
        "0", "p", "", "%WuO", "",
        "Wp", "W", "$QIpS", "", "$Q",
        "", "$Q", "", "$Q", "Q",
        "$"};
    // Song 2
    string TenBai2 = "One last time";
    /// <summary>
    /// Same row format as Bai1; the array's length becomes DoDaiBai when this song is chosen.
    /// </summary>
    string[] Bai2 = {
        "q", "D", "D", "D", "D(", "s", "WO", "D", "D", "D", "D", "D", "s",
        "*O", "D", "S", "S", "s", "P", "O", "O", "*D", "S", "S", "(s", "P",
        "P", "O", "", "q", "D", "D", "D", "(D", "s", "WO", "D", "D", "D",
        "D","D", "s", "*O", "D", "S", "S", "s", "P", "O", "O", "*D", "S",
        "S", "(s", "P", "O", "O","qs", "s", "P", "P", "(P", "O", "O", "WP",
        "P", "O", "O", "O", "S", "s", "P","*O", "P", "s", "P", "", "O", "",
        "*", "", "(", "","O", "qs", "s", "P", "P", "(P", "O", "O", "WP", "P",
        "O", "O", "O", "S", "s", "P", "*O","P", "s", "P", "", "O", "", "*",
        "", "(", "", "D","qtH", "", "(EJ", "", "WYl", "", "H", "L", "l", "*Wg",
        "", "D", "g", "", "D", "*Wg", "H", "(Eh","", "D", "qtH", "", "(EJ",
        "", "WYl", "", "H", "L", "l", "*Wg", "", "D", "g", "", "D", "*Wg",
        "H", "(Eh", "", "qt", "Z", "Z", "l", "(El", "J", "J", "WYH", "H",
        "D", "D", "D", "", "*W", "", "Z", "Z", "l", "l", "J", "J", "H",
        "*WH", "D", "D", "(E", "D", "", "qtH", "", "(EJ", "", "WYl", "",
        "H", "L", "l", "*Wg", "","D", "g", "", "D", "*Wg", "H", "(Eh", ""
    };
    // Song 3
    string TenBai3 = "Into You";
    string[] Bai3 = {
        "Qf", "S", "a", "S", "a", "Q", "p", "I", "p", "S", "S", "e", "",
        "e", "", "p", "9f", "S", "a", "S", "a", "9", "p", "I", "p", "S",
        "S", "9", "", "9", "", "p", "Qf", "S", "a", "S", "a", "Q", "p",
        "I", "p", "S", "S", "e", "", "p", "ea", "", "p", "9f", "S", "a",
        "S", "a", "9", "p", "I", "p", "a", "I", "9", "", "p", "9p", "",
        "j", "j", "j", "QL", "k", "j", "L", "Tk", "", "j", "QL", "k",
        "j", "L", "Tk", "j", "j", "j", "eL", "k", "j", "L", "uk", "",
        "j", "eL", "k", "j", "L", "uk", "j", "j", "j", "9H", "j", "j",
        "", "e", "", "9", "", "j", "eL", "H", "9H", "j", "j", "", "e",
        "", "9", "", "e", "", "G", "QG", "G", "G", "H", "j", "H", "eT",
        "", "G", "QG", "G", "G", "H", "j", "eTH", "", "G", "", "G", "QG",
        "G", "G", "H", "j", "H", "Tu", "", "G", "eG", "G", "G", "H", "j",
        "TuH", "", "G", "", "G", "9G", "G", "G", "H", "j", "H", "Qe",
        "f", "f", "G", "9G", "G", "G", "H", "j", "HQe", "", "G", "", "G",
        "9x", "", "L", "", "Qek", "", "L", "k", "", "9j", "k", "j",
        "", "QeH", "", "j", "H", "", "G", "QG", "G", "G", "H", "j", "H",
        "eT", "", "G", "QG", "G", "G", "H", "j", "HeT", "", "G", "", "G",
        "eG", "G", "G", "H", "j", "H", "Tu", "", "G", "eG", "G", "G", "H",
        "j", "HTu", "", "G", "", "G", "9G", "G", "G", "H", "j", "H", "Qe",
        "f", "f", "G", "9G", "G", "G", "H", "j", "HQe", "", "G", "", "G",
        "9x", "", "L", "", "Qek", "", "L", "k", "", "9j", "", "k", "j",
        "", "QeH", "", "j", "H", "Q", ""
    };
    // Song 4
    string TenBai4 = "Break Free";
    string[] Bai4 = {
        "d", "D", "59wEg", "g", "", "5", "", "8wtYg", "g", "", "8", "",
        "^qEy", "g", "g", "D", "d", "P", "(EYo", "", "(", "d", "D", "59wEg", "g",
        "", "5", "", "8wtYg", "g", "", "8", "", "^qEy", "P", "g", "g",
        "D", "d", "P", "(EYo", "", "(", "J", "59wE", "z", "l", "J", "J",
        "h", "8wtYJ", "J", "g", "h", "", "g", "^qEyh", "g", "g", "d",
        "g", "g", "d", "(EYos", "P", "P","", "59wE", "z", "l", "J", "J",
        "h", "8wtYJ", "J", "g", "h", "", "g", "^qEyh", "g", "g", "d",
        "g", "g", "d", "9eyIs", "P", "P", "", "@EYo", "", "@J", "J",
        "", "5yoP", "J", "J", "J", "J", "@EYoJ", "J", "J", "J", "J", "g",
        "5yoPJ", "l", "z", "Z", "z", "l", "l", "@EYoJ", "", "@J", "h",
        "", "5yoP", "J", "J", "J", "J", "2Eyij", "", "J", "", "g",
        "1tYoz", "l", "J", "z", "l", "J", "@EYoJ", "h", "J", "J", "",
        "5yoP", "J", "J", "J", "J", "@EYoJ", "J", "J", "J", "J", "g",
        "5yoPJ", "l", "z", "Z", "z", "l", "l", "@EYoJ", "", "J", "h",
        "", "5yoP", "J", "J", "J", "J", "2Eyij", "", "J", "", "g",
        "@EYoz", "l", "J", "z", "l", "J", "@EYoJ", ""
    };
    // Song 5
    string TenBai5 = "Focus";
    string[] Bai5 = { "WY", "O", "P", "a", "P", "O", "Y", "", "Y", "WY",
        "O", "P", "a", "P", "", "WY", "O", "P", "a", "P", "O", "Y", "",
        "Y", "WY", "O", "P", "a", "P", "", "WD", "S", "a", "S", "a", "P",
        "a", "P", "O", "", "WD", "S", "a", "S", "a", "P", "a", "P", "O",
        "", "WY", "O", "P", "a", "P", "O", "Y", "", "Y", "WY", "O", "P",
        "a", "P", "", "Y", "*O", "P", "0a", "S", "Wa", "P", "WO", "P", "I",
        "O", "", "Y", "*O", "P", "0a", "S", "Wa", "P", "WO", "P", "I", "Y",
        "", "Y", "*O", "P", "0a", "S", "Wa", "P", "WO", "P", "I", "O", "",
        "Y", "*O", "P", "0a", "S", "Wa", "S", "WD", "D", "D", "H", "",
        "%O", "O", "O", "O", "", "O", "", "O", "", "%O", "O", "O", "O",
        "", "H", "", "%O", "O", "O", "O", "", "O", "", "O", "", "%O", "O",
        "O", "O", "", "H", "", "%O", "O", "O", "O", "O", "Y", "O", "", "O",
        "", "%O", "O", "O", "O", "O", "Y", "T", "Y",  "", "%O", "O", "O",
        "O", "O", "Y", "O", "", "O", "", "%O", "O", "O", "O", "O", "Y", "T",
        "Y", ""
    };
    // Song 6
    string TenBai6 = "Problem";
    string[] Bai6 = {
        "a", "a", "a", "a", "QETO", "", "a", "7(Qa", "O", "I", "O", "7(Q",
        "D", "S", "0Wr", "a", "a", "a", "a", "QETO", "", "a", "WrYa", "O",
        "I", "O", "WrY", "D", "S", "0WrD", "S", "S", "a", "S", "QET", "O",
        "I", "7(DQ", "S", "S", "a", "S", "7(Q", "O", "I", "0Wr", "a", "a", "a",
        "a", "QETO", "", "a", "WrYa", "O", "I", "O", "WrYa", "D", "S", "0WrO",
        "P", "a", "QETP", "a", "S", "7(Qa", "S", "D", "G", "D", "S", "0WrO",
        "P", "a", "QETP", "a", "S", "WrYa", "S", "D", "G", "H", ""
    };
    // Song 7
    string TenBai7 = "Moon Light";
    string[] Bai7 = {
        "eT", "", "S", "f", "S", "f", "S", "", "a", "p", "rya", "", "a", "p", "S",
        "a", "", "Tu", "S", "d", "f", "S", "f", "S", "", "a", "p", "rya", "", "p",
        "a", "p", "S", "a", "", "S", "d", "eTf", "", "S", "d", "f", "", "S", "d", "ryj",
        "H", "G", "f", "d", "S", "a", "", "S", "d", "f", "", "S", "f", "d", "S", "a",
        "", "S", "", "P", "a", "ryd", "", "S", "", "a", "", "p", "", "60S", "", "S",
        "", "a", "a", "p", "", "7Qd", "", "f", "d", "S", "S", "a", "", "S", "d", "*Wf",
        "", "G", "S", "a", "p", "7Qa", "", "p", "a", "S", "S", "S", "60p", "a", "S", "",
        "S", "a", "p", "7Qu", "a", "", "p", "a", "S", "a", "p", "*Wu", "S", "", "S", "a",
        "p", "7Qf", "", "S", "a", "p"
    };
    // Song 8
    string TenBai8 = "Dangerous Women";
    string[] Bai8 = {
        "d", "f", "h", "357af", "", "357fj", "", "h", "579j", "j", "h", "579j", "J", "j", "h", "580j", "j", "h", "", "580ad", "f",
        "f", "580ad", "f", "f", "580ad", "f", "h", "357fj", "", "h", "579j", "j", "h", "579j", "J", "j", "h", "580j", "j", "h",
        "", "580ad", "f", "f", "580ad", "f", "f", "580ad", "f", "h", "357", "h", "f", "357h", "f", "f", "579", "h", "f", "579h",
        "f", "f", "580", "h", "f", "580h", "j", "k", "580j", ""
    };
    // Song 9
    string TenBai9 = "Let Me Love You";
    string[] Bai9 = {
        "37wu", "", "", "", "u", "o", "37p", "p", "p", "o", "a",
        "", "", "p", "p", "59p", "o", "a", "p", "p", "o", "$7(p", "p", "p", "o", "a",
        "", "", "o", "p", "p", "37p", "o", "a", "p", "p", "o", "p", "p", "p", "o", "p", "p",
        "p59", "o", "a", "p", "p", "o", "$7(p", "p", "p", "p", "o", "a", "", "", "a", "37a", "", "",
        "u", "o", "37p", "p", "p", "o", "a", "", "", "p", "p", "59p", "o", "a", "p", "p", "o", "$7(p",
        "p", "p", "o", "a", "", "", "p", "p", "37p", "o", "a", "p", "p", "o", "37p", "p", "p", "o",
        "", "", "p", "p", "59p", "o", "a", "p", "p", "o", "$7(", "p", "p", "o", "a", "", "", "a",
        "", "37a", "", "", "f", "G", "37h", "", "", "h", "G", "f", "a", "s", "", "", "59f", "",
        "", "d", "d", "a", "$7(a", "", "f", "a", "p", "p", "a", "", "37", "", "a", "f", "G", "37h",
        "", "h", "G", "f", "a", "s", "", "59f", "", "d", "d", "a", "$7(a", "", "f", "a", "p",
        "Dp", "af", "", "37", "", "f", "h", "j", "37k", "j", "j", "j", "j", "j", "j", "j", "j", "f",
        "59h", "j", "j", "", "", "$7(", "", "", "k", "", "37", "", "f", "h", "j", "37k", "j", "j", "j", "j", "j",
        "j", "j", "j", "f", "59h", "j", "h", "", "", "$7(", "", "", "a", "h", "j", "k", "j", "37j", "j", "j",
        "j", "j", "j", "37j", "f", "h", "j", "j", "", "", "59", "", "k", "$7(", "", "", "", "37", "",
        "", ""
    };
    // Song 10
    string TenBai10 = "Love Me Harder";
    string[] Bai10 = {
        "60WIO", "", "T", "u", "", "u", "", "T", "*Wru", "uI", "I", "", "", "u", "$*0TO", "", "T",
        "u", "", "u", "", "%(Q", "Y", "T", "Y", "T", "Y", "", "T", "r", "", "r", "60WIO", "", "T", "u",
        "", "u", "T", "*Wru", "uI", "I", "", "", "u", "$*0IO", "", "T", "u", "", "u", "", "%(Q", "Y", "T",
        "Y", "T", "Y", "", "T", "r", "", "06W", "T", "T", "60Wu", "IO", "60WI", "u", "60WT", "uI", "*Wr",
        "", "*Wr", "uI", "*Wr", "", "*Wru", "", "$*0", "uI", "$*0", "I", "O", "$*0I", "u", "$*0Y", "T", "%(QY",
        "Y", "%(Q", "T", "r", "%(", "u", ")", "a", "6uOS", "0", "TO", "ua", "",
        "ua", "T", "O", "*WruOS", "a", "a", "O", "O", "I", "I", "u", "I", "u", "$uI",
        "*", "eT", "u", "", "eu", "", "%QrY", "", "r", "Q", "rY", "Q", "7Qru", "O", "a", "6uOS", "0",
        "TO", "ua", "", "ua", "T", "O", "*WruOS", "a", "a", "O", "O", "I", "I", "u", "I", "u", "$uI", "*",
        "eT", "u", "", "eu", "", "%QrY", "", "r", "Q", "rY", "Q", "%QrY", "6C", "V", "0n", "rn", "M", "T",
        "nM", "n", "V", "C", "x", "*aG", "W", "aG", "YaG", "u", "aG", "aG", "Yu", "aG", "", "$C", "V",
        "*n", "Wn", "M", "e", "n", "M", "un", "WeCV", "C", "x", "%aG", "(", "aG", "raG", "Y", "aG",
        "OaG", "", "aG", "", "T"
    };
    // Song 11
    string TenBai11 = "Santa Tell Me";
    string[] Bai11 = {
        "5w", "", "a", "d", "f", "5wh", "", "d", "8ta", "d", "f", "k", "", "8ti", "8t", "h", "6uk",
        "z", "k", "z", "k", "0uj", "j", "h", "9yd", "h", "G", "h", "", "9yG", "", "h", "5w", "", "a",
        "d", "f", "5wh", "", "d", "8ta", "d", "f", "k", "", "8ti", "8t", "h", "6uk", "z", "k", "z", "k",
        "0uj", "j", "h", "9yd", "h", "G", "h", "", "9yG", "", "j", "9h", "w", "r", "h", "9h", "w", "G",
        "rf", "d", "5d", "9a", "Q", "d", "5d", "9d", "f", "Qh", "f", "9k", "q", "r", "d", "9d", "q", "f",
        "rh", "f", "0k", "wj", "ht", "f", "k0", "jw", "th", "f", "d", "9d", "w", "r", "h", "9h", "w", "rf",
        "d", "5d", "9", "a", "q", "d", "5d", "9f", "Qh", "f", "9k", "q", "r", "d", "9d", "qf", "rh", "f",
        "0k", "wj", "h", "tf", "0k", "wj", "th", "f", "5d", "9", "wd", "9a", "r", "9d", "wd", "9", "8d",
        "w", "td", "wa", "u", "wd", "td", "w", "7d", "Q", "rd", "Qa", "8", "wd", "td", "w", "9k", "ej",
        "yh", "f", "ed", "I", "e", "yf", "ea"
    };
    // Song 12
    string TenBai12 = "Beauty and the Beast";
    string[] Bai12 = {
        "3", "7", "Q", "W", "", "r", "Y", "u", "3e", "*", "0", "e", "O", "p", "(QrI",
        "O", "3", "7", "Q", "W", "", "r", "Y", "u", "3e", "*", "0", "e", "O", "p", "(QrI",
        "O", "3Wu", "7", "Q", "W", "W", "r", "Y", "u", "3e", "*", "0", "e", "","Q", "7",
        "", "3", "7", "Q", "W", "W", "r", "Y", "u", "3eTI", "", "", "", "rO", "Tp",
        "eI", "rO", "3Wu", "7", "Q", "W", "u", "I", "O", "p", "%0WuIa", "", "", "0Wa", "", "p",
        "", "O", "60eI", "u", "", "ru", "p", "O", "I", "u", "7QeT", "", "r", "",
        "7Qeru", "", "Y", "", "!WTi", "%", "*", "", "!T", "", "O", "s", "S", "!TI", "^",
        "*", "S", "!s", "", "O", "", "Y", "!Ti", "%", "*", "", "!i", "", "O", "s", "S",
        "!7IaD", "", "", "", "!*OSg", "D", "4*ag", "H", "$*IPS", "", "", "", "$*IPS", "s", "4*OS", "g",
        "@I", "^", "*", "", "%WOg", "PG", "ID", "Og", "!", "%iS", "*", "", "%Og", "PG",
        "ID", "Og", "!Ts", "", "", "", "ET", "tY", "Ti", "I", "4YO", "8", "q", "", "4", "",
        "*YOS", "", "$YOs", "*QTIP", "", "$ET", "tY", "Ti", "P", "4", "8", "q", "", "4", "",
        "*iO", "", "$ET", "*", "Q", "", "$ET", "tY", "Ti", "I", "48tYO", "", "", "", "T",
        "4Wi", "Y", "qT", "t", "^*qE", "", "", "", "^*qE", "t", "T", "Y", "7QrY", "",
        "$", "", "", "%(TIO", "", "", "%(TIO", "", "%(TIO", "", "!WTi", "%", "*", "",
        "!i", "O", "s", "S", "!T", "^", "*", "TIP", "!TIP", "YOs", "YOs", "!WTi", "%",
        "*", "", "!i", "O", "s", "S", "!IaD", "", "", "", "$IPS", "", "4ips", "",
        "^TiP", "q", "E", "", "^T", "Y", "i", "I", "48tYO", "", "", "4*iOS", "", "",
        "4(YOs", "", "$(YOs", "", "", "*TIO", "", "", "", "", "%(TIO", "", "", "%",
        "%ET", "tY", "Ti", "YI", "4YO", "8", "q", "", "4", "", "*YOS", "$YOs", "*", "QTIP",
        "", "$I", "", "i", "P", "", "4", "8O", "qO", "", "4", "", "*iP", "", "$ET",
        "*", "Q", "", "$ET", "tY", "Ti", "I", "48tYO", "", "", "", "4g", "D", "qS",
        "P", "^*qS", "P", "O", "", "^*qTi", "YI", "iO", "i", "7QYI", "", "", "$", "",
        "", "", "", "6eIaD", "", "", "%WOaf", "", "", "!%*IaSG",
        "", "", ""
    };

    // Song 13
    string TenBai13 = "Every Day";
    string[] Bai13 = {
        "l", "z", "", "l", "J9wE", "h", "g", "(wEh", "J",
        "", "", "l", "z", "", "g", "h", "J", "J", "J", "l", "wEyz",
        "", "g", "qeth", "J", "", "", "l", "z", "", "", "l",
        "z", "", "l", "9qEJ", "h", "g", "(wEh", "J", "", "", "l",
        "z", "", "g", "h", "J", "J", "J", "l", "wEyz", "", "g",
        "qeth", "J", "", "", "l", "z", "", "", "", "",
        "z", "l", "J9qE", "h", "g", "(wE", "", "", "",
        "(wE", "", "", "", "(wE", "", "", "PJ", "(wEPJ", "wEyPJ", "PJ",
        "sl", "qet", "", "", "", "qet", "", "", "", "qet", "", "PJ",
        "dz", "qetsl", "9qEPJ", "oh", "ig", "(wE", "", "", "", "(wE", "", "",
        "", "(wE", "", "", "PJ", "(wEPJ", "wEyPJ", "PJ", "sl", "qet", "", "",
        "", "qet", "", "", "", "qet", "", "", "", "qet", "9qE", "",
        "", "(wEgc", "", "", "", "(wEdz", "", "sl", "PJ", "(wEsl", "", "sl",
        "", "dz", "(wEsl", "wEy", "PJ", "", "qetgc", "", "", "", "qetdz", "",
        "sl", "PJ", "qetsl", "dz", "", "", "qet", "9qE", "", "", "(wEgc",
        "", "", "", "(wEdz", "", "sl", "PJ", "(wEsl", "", "sl", "", "dz",
        "(wEsl", "wEy", "PJ", "", "qetgc", "", "", "", "qetdz", "", "sl", "PJ",
        "qetsl", "dz", "", "", "qet", "", ""
    };

    // Song 14
    string TenBai14 = "The Way";
    string[] Bai14 = {
        "t", "Y", "O", "Yo", "g", "", "iOD", "", "g", "iOS", "", "", "Yog", "YoD", "", "",
        "g", "s", "", "", "g", "", "uoD", "", "g", "uo", "", "", "YOg", "YO", "D", "",
        "tg", "Y", "O", "Yo", "g", "", "iOD", "", "g", "iOs", "", "", "Yog", "YoD", "", "",
        "g", "s", "", "", "g", "", "uoD", "", "g", "uo", "", "", "YOg", "YO", "D", "",
        "tg", "Y", "O", "Yo", "", "", "iOl", "", "Z", "iOJ", "", "", "Yol", "Yo", "", "",
        "Z", "J", "", "", "l", "", "uol", "", "Z", "oJ", "", "", "YOl", "YO", "", "",
        "tZ", "YJ", "O", "Yo", "l", "", "iOl", "", "Z", "iOJ", "", "", "Yol", "Yo", "", "",
        "Z", "J", "", "", "l", "", "uol", "", "Z", "uoJ", "", "", "YOl", "YO", "", "",
        "tZ", "YJ", "O", "Yo", "l", "", "iOH", "H", "H", "iOH", "H", "", "Yog", "Yo", "H", "",
        "g", "", "H", "H", "H", "h", "uoh", "", "h", "uoh", "h", "H", "YOH", "YO", "", "",
        "t", "Y", "O", "YoD", "D", "g", "iOH", "H", "H", "iOH", "H", "H", "YoH", "YoH", "H", "",
        "g", "", "H", "H", "H", "h", "uoh", "", "h", "uoh", "h", "H", "YOH", "YO", "", "J",
        "tl", "Y", "O", "YoH", "H", "J", "iOl", "l", "l", "iOl", "l", "J", "YoJ", "YoH", "H", "",
        "J", "", "J", "", "", "", "uol", "l", "l", "uol", "", "J", "YOJ", "YOH", "H", "",
        "tJ", "Y", "OJ", "Yo", "", "", "iOl", "l", "l", "iOZ", "", "l", "YoJ", "YoH", "H", "",
        "g", "", "", "H", "H", "J", "uol", "J", "J", "uoJ", "", "H", "YOH", "YOH", "H", "",
        "tg", "Yl", "O", "YoJ", "H", "", "g", "", "", "", "", "J", "", "", "", "l",
        "", "J", "H", "", "D", "", "", "", "", "J", "", "", "", "t", "Y", "O",
        "YoH", "H", "H", "iOH", "", "H", "iOH", "H", "H", "YoH", "Yog", "", "", "", "", "",
        "H", "H", "H", "uoH", "", "H", "uoH", "H", "H", "YOH", "YOg", "", "", "t", "Y",
        "O", "Yo", "", "H", "iOl", "l", "l", "iOJ", "J", "H", "YoH", "Yo", "l", "l", "l", "J",
        "J", "H", "H", "H", "uoJ", "", "J", "uoH", "J", "l", "YOJ", "YO", "", ""
    };

    // Song 15
    string TenBai15 = "Bang Bang";
    string[] Bai15 = {
        "(Y", "0u", "(Y", "0u", "8t", "P", "D", "D", "D", "D", "P", "P", "P", "", "P", "P", "e", "EP", "tP", "YP", "P", "P", "P", "P", "s", "s", "", "", "", "", "", "(Y", "0u", "(Y", "0u", "8t", "P", "D", "D", "D",
        "D", "P", "P", "P", "", "P", "P", "e", "EP", "tP", "YP", "P", "P", "P", "P", "s", "s", "", "", "", "", "", "(Y", "0u", "(Y", "0u", "8wt", "", "", "8wt", "8wt", "", "8wt", "", "",
        "8wt", "8wt", "", "(Y", "0u", "(Y", "0u", "8wt", "", "", "8wt", "8wt", "", "8wt", "", "", "8wt", "8wt", "", "(Y", "0u", "(Y", "0u", "8t", "P", "D", "D", "D", "D", "P", "P", "P",
        "", "P", "P", "", "eP", "EP", "to", "YP", "", "P", "o", "i", "Y", "i", "i", "", "Y", "t", "", "", "", "", "", "8wt", "", "8wt", "", "8wu", "o", "p", "os", "", "q", "4q",
        "YP", "YP", "YP", "YP", "YP", "8wt", "", "8wt", "", "8wu", "o", "p", "os", "", "q", "4q", "yP", "yP", "yP", "yP", "yP", "8w", "oD", "", "ts", "ts", "ts", "ts",
        "ts", "EP", "", "yd", "", "ts", "", "^q", "", "8w", "oD", "", "ts", "ts", "ts", "ts", "ts", "", "", "", "", "", "(Y", "0u", "(Y", "0u", "8wts", "",
        "8wts", "", "8wuf", "oh", "pj", "shl", "", "q", "4q", "yP", "yP", "yP", "yP", "yP", "8wts", "", "8wts", "", "8wuf", "oh", "pj", "shl", "", "q", "4q",
        "yP", "yP", "yP", "yP", "yP", "8w", "oD", "", "ts", "ts", "ts", "ts", "ts", "EP", "", "yd", "", "ts", "", "^q", "", "8w", "oD", "", "ts", "ts", "ts",
        "ts", "ts", "", "", "", ""
    };

    /// <summary>
    /// The share intent is built in a coroutine so it starts after the current frame has finished
    /// rendering.
    /// </summary>
    public void ShareClick()
    {
        ClickS.Play();
        StartCoroutine(ShareAndroidText());
    }

    /// <summary>
    /// Opens the store listing through a market: URI, which Android passes to an installed store
    /// app.
    /// </summary>
    public void RateClick()
    {
        ClickS.Play();
        Application.OpenURL("market://details?id=obvevik.arianagrandepianotiles");
    }

    /// <summary>
    /// Signing in from here also sets PlayGame to 1, which lets Awake retry sign-in automatically
    /// on later rounds.
    /// </summary>
    public void TopClick()
    {
        ClickS.Play();
        PlayGamesPlatform.Activate();
        PlayerPrefs.SetInt("PlayGame", 1);
        Social.localUser.Authenticate(success =>
        {
            if (success)
            {
                PlayerPrefs.SetInt("DaLogin", 1);
                // Best scores for six mode keys are pushed on every successful sign-in; a key
                // never written reports 0, the PlayerPrefs default, and results of the reports are
                // ignored.
                Social.ReportScore(PlayerPrefs.GetInt("HighScorePlay0"), "LEADERBOARD_ID_PLAY0", success => { });
                Social.ReportScore(PlayerPrefs.GetInt("HighScorePlay1"), "LEADERBOARD_ID_PLAY1", success => { });
                Social.ReportScore(PlayerPrefs.GetInt("HighScorePlay2"), "LEADERBOARD_ID_PLAY2", success => { });
                Social.ReportScore(PlayerPrefs.GetInt("HighScorePlay3"), "LEADERBOARD_ID_PLAY3", success => { });
                Social.ReportScore(PlayerPrefs.GetInt("HighScorePlay4"), "LEADERBOARD_ID_PLAY4", success => { });
                Social.ReportScore(PlayerPrefs.GetInt("HighScorePlay5"), "LEADERBOARD_ID_PLAY5", success => { });
                Social.ShowLeaderboardUI();
            }
        });
    }

    /// <summary>
    /// Unlocks an achievement at most once per device: the PlayerPrefs flag khoa is set before
    /// reporting 100 percent progress, so later calls skip it whatever the report's outcome.
    /// </summary>
    void MoThanhTich(string khoa, bool datDieuKien, string maThanhTich)
    {
        if (PlayerPrefs.GetInt(khoa) == 0 && datDieuKien)
        {
            PlayerPrefs.SetInt(khoa, 1);
            Social.ReportProgress(maThanhTich, 100d, success => { });
        }
    }

    void Start()
    {
        AdmobVNTIS._showBanner();
        kthienqc = false;
        // Achievements are checked only after a recorded sign-in; the play count already includes
        // this round because Awake runs first, so the eleventh round gives 11 > 10 and unlocks
        // Un1.
        if (PlayerPrefs.GetInt("DaLogin") == 1)
        {
            int soLanChoi = PlayerPrefs.GetInt("SoLanPlayNew");
            MoThanhTich("Un1", soLanChoi > 10, "ACHIEVEMENT_ID_1");
            MoThanhTich("Un2", soLanChoi > 20, "ACHIEVEMENT_ID_2");
            MoThanhTich("Un3", soLanChoi > 50, "ACHIEVEMENT_ID_3");
            MoThanhTich("Un4", soLanChoi > 100, "ACHIEVEMENT_ID_4");
            MoThanhTich("Un5", soLanChoi > 200, "ACHIEVEMENT_ID_5");
            MoThanhTich("Un6", soLanChoi > 300, "ACHIEVEMENT_ID_6");
            MoThanhTich("Un7", soLanChoi > 500, "ACHIEVEMENT_ID_7");
            MoThanhTich("Un8", PlayerPrefs.GetInt("HighScorePlay0") > 300 || PlayerPrefs.GetInt("HighScorePlay1") > 300, "ACHIEVEMENT_ID_8");
            MoThanhTich("Un9", PlayerPrefs.GetInt("HighScorePlay0") > 600 || PlayerPrefs.GetInt("HighScorePlay1") > 600, "ACHIEVEMENT_ID_9");
            // These two modes store times, so an unset key reads as 9999 and cannot pass the
            // below-300 or below-200 tests.
            MoThanhTich("Un10", PlayerPrefs.GetInt("HighScorePlay2", 9999) < 300 || PlayerPrefs.GetInt("HighScorePlay3", 9999) < 300, "ACHIEVEMENT_ID_10");
            MoThanhTich("Un11", PlayerPrefs.GetInt("HighScorePlay2", 9999) < 200 || PlayerPrefs.GetInt("HighScorePlay3", 9999) < 200, "ACHIEVEMENT_ID_11");
        }

        // Each lookup assumes the named object exists in the scene; a missing one leaves Find
        // returning null and GetComponent throws.
        CanWait = GameObject.Find("CanvasWait").GetComponent<Canvas>();
        CanWait.enabled = false;
        CanGO = GameObject.Find("CanvasGO").GetComponent<Canvas>();
        CanGO.enabled = false;
        CanPlay = GameObject.Find("CanvasPlay").GetComponent<Canvas>();
        CanPlay.enabled = true;
        CanGuide = GameObject.Find("CanvasGuide").GetComponent<Canvas>();
        CanGuide.enabled = true;
        CanNen = GameObject.Find("CanvasNen").GetComponent<Canvas>();
        CanNen.enabled = true;
        CanQuit = GameObject.Find("CanvasQuit").GetComponent<Canvas>();
        CanQuit.enabled = false;

        textSong = GameObject.Find("TextSong").GetComponent<Text>();
        TextDM = GameObject.Find("TextDiamonds").GetComponent<Text>();
        TextDM.text = PlayerPrefs.GetInt("Diamonds").ToString();

        Text textMode = GameObject.Find("TextMode").GetComponent<Text>();
        // EasyMode picks both the label and the PlayerPrefs key for the best score, so the two
        // modes keep separate records.
        if (PlayerPrefs.GetInt("EasyMode") == 0)
        {
            textMode.text = "Tiles Hard";
            HIGHSCORE = "HighScorePlay2";
        }
        else
        {
            HIGHSCORE = "HighScorePlay3";
            textMode.text = "Tiles Easy";
        }

        ImageGO = GameObject.Find("ImageGO");
        TextGO = GameObject.Find("TextGO");
        EasyGO = GameObject.Find("EasyGO");
        ScoreGO = GameObject.Find("ScoreGO");
        Image imageGO = ImageGO.GetComponent<Image>();
        imageGO.sprite = RedS;
        Text textGO = EasyGO.GetComponent<Text>();
        // A stored value under 9999 is a real best time; otherwise the placeholder dashes are
        // shown.
        if (PlayerPrefs.GetInt(HIGHSCORE, 9999) < 9999)
            textGO.text = "BEST SCORE: " + PlayerPrefs.GetInt(HIGHSCORE, 9999).ToString();
        else
            textGO.text = "BEST SCORE: ---";
        textGO = ScoreGO.GetComponent<Text>();
        textGO.text = "";

        Au = GetComponents<AudioSource>();

        // The first three rows each get one black tile: Button6 in the tapping row, then a random
        // one in Button9–12 and in Button13–16, since integer Random.Range excludes its upper
        // bound. Init forces MotHai for these rows to 1 to match.
        GameObject.Find("Button6").GetComponent<Image>().sprite = BlackS;
        int phimHang3 = Random.Range(9, 13);
        GameObject.Find("Button" + phimHang3.ToString()).GetComponent<Image>().sprite = BlackS;
        int phimHang4 = Random.Range(13, 17);
        GameObject.Find("Button" + phimHang4.ToString()).GetComponent<Image>().sprite = BlackS;

        // BaiChon 0 means a random song among those whose Buy flag is 1; any other value selects
        // that song directly.
        int baiChon = PlayerPrefs.GetInt("BaiChon");
        if (baiChon == 0)
        {
            SoBaiUnlock = 0;
            for (int i = 1; i < 20; i++)
            {
                if (PlayerPrefs.GetInt("Buy" + i.ToString()) == 1)
                    SoBaiUnlock++;
            }
            // Picks the k-th purchased song: with Buy2, Buy5 and Buy7 set, SoBaiUnlock is 3,
            // Random.Range(1, 4) yields 1 to 3, and a draw of 2 makes the second loop call
            // ChonBai(5).
            int baiNgauNhien = Random.Range(1, SoBaiUnlock + 1);
            int dem = 0;
            for (int i = 1; i < 20; i++)
            {
                if (PlayerPrefs.GetInt("Buy" + i.ToString()) == 1)
                {
                    dem++;
                    if (dem == baiNgauNhien)
                        ChonBai(i);
                }
            }
        }
        else
        {
            ChonBai(baiChon);
        }

        // Needs BaiDuocChon, so it must follow ChonBai; textSong must likewise be found before
        // ChonBai writes to it.
        Init(BaiDuocChon);
        // Button handlers play ClickS, so these assignments are what make the sounds available
        // once Start has run.
        ClickS = Au[0];
        FinishS = Au[1];
        FailS = Au[2];
        HSS = Au[3];
    }

    /// <summary>
    /// Maps song numbers 1–15 to their row arrays and shows the title; any other number matches no
    /// case and leaves both unchanged.
    /// </summary>
    void ChonBai(int soBai)
    {
        switch (soBai)
        {
            case 1: BaiDuocChon = Bai1; textSong.text = TenBai1; break;
            case 2: BaiDuocChon = Bai2; textSong.text = TenBai2; break;
            case 3: BaiDuocChon = Bai3; textSong.text = TenBai3; break;
            case 4: BaiDuocChon = Bai4; textSong.text = TenBai4; break;
            case 5: BaiDuocChon = Bai5; textSong.text = TenBai5; break;
            case 6: BaiDuocChon = Bai6; textSong.text = TenBai6; break;
            case 7: BaiDuocChon = Bai7; textSong.text = TenBai7; break;
            case 8: BaiDuocChon = Bai8; textSong.text = TenBai8; break;
            case 9: BaiDuocChon = Bai9; textSong.text = TenBai9; break;
            case 10: BaiDuocChon = Bai10; textSong.text = TenBai10; break;
            case 11: BaiDuocChon = Bai11; textSong.text = TenBai11; break;
            case 12: BaiDuocChon = Bai12; textSong.text = TenBai12; break;
            case 13: BaiDuocChon = Bai13; textSong.text = TenBai13; break;
            case 14: BaiDuocChon = Bai14; textSong.text = TenBai14; break;
            case 15: BaiDuocChon = Bai15; textSong.text = TenBai15; break;
        }
    }

    /// <summary>
    /// Runs before Start, so the samples and DoDaiMin are ready before a song is chosen.
    /// </summary>
    void Awake()
    {
        s = new int[61];
        p = new int[61];
        string loaiDan = "s";
        if (PlayerPrefs.GetInt("Piano") == 0)
            loaiDan = "g";

        // Samples are loaded into the native pool only once; their IDs go into PlayerPrefs and
        // later scene loads read them back instead of loading again. The Piano setting picks
        // between files prefixed g or s, numbered 1 to 61.
        if (PlayerPrefs.GetInt("DaLoadSound") == 0)
        {
            AndroidNativeAudio.makePool(16);
            for (int i = 0; i < 61; i++)
            {
                s[i] = AndroidNativeAudio.load(loaiDan + (i + 1).ToString() + ".wav", false, null);
                PlayerPrefs.SetInt("InitSound" + i.ToString(), s[i]);
            }
            PlayerPrefs.SetInt("DaLoadSound", 1);
        }
        else
        {
            for (int i = 0; i < 61; i++)
                s[i] = PlayerPrefs.GetInt("InitSound" + i.ToString());
        }

        // DoDaiMin ends as the length of the shortest of the fifteen songs; the score divisor in
        // Update grows with the ratio of the chosen song's length to it.
        string[][] tatCaBai = { Bai1, Bai2, Bai3, Bai4, Bai5, Bai6, Bai7, Bai8, Bai9, Bai10, Bai11, Bai12, Bai13, Bai14, Bai15 };
        foreach (string[] bai in tatCaBai)
        {
            if (DoDaiMin > bai.Length)
                DoDaiMin = bai.Length;
        }

        // Keeps the display awake during play, since taps may be far apart.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        // Retries sign-in silently for players who opted in through TopClick but have no recorded
        // login.
        if (PlayerPrefs.GetInt("PlayGame") == 1 && PlayerPrefs.GetInt("DaLogin") == 0)
        {
            Social.localUser.Authenticate(success =>
            {
                if (success)
                    PlayerPrefs.SetInt("DaLogin", 1);
            });
        }
        // Counts every load of this scene, replays included; Start compares it against the
        // achievement thresholds.
        PlayerPrefs.SetInt("SoLanPlayNew", PlayerPrefs.GetInt("SoLanPlayNew") + 1);
    }

    /// <summary>
    /// Fills MotHai with the number of tiles each row needs. In hard mode a row string shorter than
    /// two characters needs one tile and any longer one two, so T or an empty string gives 1 and
    /// QeT gives 2; easy mode uses 1 for every row.
    /// </summary>
    void Init(string[] bdc)
    {
        DoDaiBai = bdc.Length;
        MotHai = new int[DoDaiBai];
        if (PlayerPrefs.GetInt("EasyMode") == 0)
        {
            for (int i = 0; i < DoDaiBai; i++)
                MotHai[i] = bdc[i].Length < 2 ? 1 : 2;
            // The first rows are drawn by Start and by the first shift with one tile each, so
            // their counts are forced to 1; this assumes the song has at least four rows.
            MotHai[0] = 1;
            MotHai[1] = 1;
            MotHai[2] = 1;
            MotHai[3] = 1;
        }
        else
        {
            for (int i = 0; i < DoDaiBai; i++)
                MotHai[i] = 1;
        }
    }

    /// <summary>
    /// Buttons 5 to 8 form the tapping row; each handler passes its number to NhanPhim.
    /// </summary>
    public void Button5Click()
    {
        NhanPhim(5);
    }

    public void Button6Click()
    {
        NhanPhim(6);
    }

    public void Button7Click()
    {
        NhanPhim(7);
    }

    public void Button8Click()
    {
        NhanPhim(8);
    }

    /// <summary>
    /// Handles a tap on one of the four tapping-row buttons: a black tile turns blue and counts
    /// toward the row, any other sprite ends the round.
    /// </summary>
    void NhanPhim(int soPhim)
    {
        // Every tap while no row has been cleared restarts the clock and hides the guide, so
        // timing starts from the latest such tap.
        if (BienChay == 0)
        {
            BatDau = true;
            CanGuide.enabled = false;
            BatDauDem = Time.time;
        }
        if (BatDau && !KetThuc)
        {
            gox = GameObject.Find("Button" + soPhim.ToString());
            imx = gox.GetComponent<Image>();
            // Only BlackS counts as hittable; a tile already turned blue, a white cell or a
            // cleared cell all fall to the failure branch.
            if (imx.sprite == BlackS)
            {
                imx.sprite = BlueS;
                switch (soPhim)
                {
                    case 5: Kt5 = true; break;
                    case 6: Kt6 = true; break;
                    case 7: Kt7 = true; break;
                    case 8: Kt8 = true; break;
                }
                int soDaNhan = 0;
                if (Kt5) soDaNhan++;
                if (Kt6) soDaNhan++;
                if (Kt7) soDaNhan++;
                if (Kt8) soDaNhan++;
                // When the number of tapped tiles equals the row's requirement, the shift is
                // scheduled; with one of two tapped, the 0.2 s window for the second tile opens
                // instead.
                if (soDaNhan == MotHai[BienChay])
                {
                    KTChuyenMau = true;
                    TGChuyenMau = Time.time;
                    KTPhim1 = false;
                }
                else
                {
                    KTPhim1 = true;
                    TGPhim1 = Time.time;
                    // Moving the start time forward by 0.05 s removes that much from the elapsed
                    // time for each first tile of a two-tile row.
                    BatDauDem += 0.05f;
                }
            }
            else
            {
                // A wrong tap freezes the round, makes that button blink between red and white,
                // shows the percentage and plays the fail sounds.
                KetThuc = true;
                BDDemBlink = Time.time;
                MauBiBlink = WhiteS;
                ButtonBiBlink = "Button" + soPhim.ToString();
                PlayFail();
                FailS.Play();
                KTBlink = true;
            }
        }
    }

    /// <summary>
    /// Sets Button tu through Button den to the transparent sprite; bounds are inclusive.
    /// </summary>
    void DatNenTrong(int tu, int den)
    {
        for (int i = tu; i <= den; i++)
            GameObject.Find("Button" + i.ToString()).GetComponent<Image>().sprite = TranS;
    }

    /// <summary>
    /// Advances the song by one row: sounds the notes of the row just cleared, moves every row one
    /// step toward the lower-numbered buttons and fills Button13–16 with the row that is two steps
    /// ahead.
    /// </summary>
    void ChuyenMau()
    {
        // Notes come from the row being cleared, before BienChay moves on; an empty row plays
        // nothing.
        foreach (char phim in BaiDuocChon[BienChay])
            PlayPiano(phim);

        Kt5 = false;
        Kt6 = false;
        Kt7 = false;
        Kt8 = false;
        BienChay++;

        // Each button takes the sprite of the button four higher, so the top row's contents reach
        // the tapping row after two shifts and the bottom row's are discarded.
        for (int i = 1; i <= 12; i++)
        {
            bti = GameObject.Find("Button" + i.ToString());
            imi = bti.GetComponent<Image>();
            btj = GameObject.Find("Button" + (i + 4).ToString());
            imj = btj.GetComponent<Image>();
            imi.sprite = imj.sprite;
        }

        // After the increment the top row represents row BienChay + 2, so its tile count is read
        // from MotHai at that index while that row still exists.
        if (BienChay < DoDaiBai - 2)
        {
            if (MotHai[BienChay + 2] == 2)
            {
                Image im13 = GameObject.Find("Button13").GetComponent<Image>();
                Image im14 = GameObject.Find("Button14").GetComponent<Image>();
                Image im15 = GameObject.Find("Button15").GetComponent<Image>();
                Image im16 = GameObject.Find("Button16").GetComponent<Image>();
                // Integer range 0 to 2 picks one of three layouts, each with its two black tiles
                // in non-adjacent columns.
                int kieu = Random.Range(0, 3);
                if (kieu == 0)
                {
                    im13.sprite = BlackS;
                    im14.sprite = WhiteS;
                    im15.sprite = BlackS;
                    im16.sprite = WhiteS;
                }
                else if (kieu == 1)
                {
                    im13.sprite = BlackS;
                    im14.sprite = WhiteS;
                    im15.sprite = WhiteS;
                    im16.sprite = BlackS;
                }
                else if (kieu == 2)
                {
                    im13.sprite = WhiteS;
                    im14.sprite = BlackS;
                    im15.sprite = WhiteS;
                    im16.sprite = BlackS;
                }
            }
            else
            {
                // One random black tile among Button13–16 and white for the other three.
                int phimDen = Random.Range(13, 17);
                GameObject.Find("Button" + phimDen.ToString()).GetComponent<Image>().sprite = BlackS;
                for (int i = 13; i < 17; i++)
                {
                    if (i != phimDen)
                        GameObject.Find("Button" + i.ToString()).GetComponent<Image>().sprite = WhiteS;
                }
            }
        }
        else if (BienChay == DoDaiBai - 2)
        {
            DatNenTrong(13, 16);
        }
        else if (BienChay == DoDaiBai - 1)
        {
            DatNenTrong(9, 12);
        }
        else if (BienChay == DoDaiBai)
        {
            DatNenTrong(5, 8);
            KetThuc = true;
            BDDemBlink = Time.time;
            // A lower time beats the record; with no record stored the 9999 default makes any
            // finish a new best.
            if (PlayerPrefs.GetInt(HIGHSCORE, 9999) > CrScore)
            {
                PlayerPrefs.SetInt(HIGHSCORE, CrScore);
                KTHighScore = true;
                textnewbest = EasyGO.GetComponent<Text>();
                textnewbest.text = "NEW BEST SCORE";
                HSS.Play();
                imi = ImageGO.GetComponent<Image>();
                imi.sprite = GreenS;
                Text textScore = ScoreGO.GetComponent<Text>();
                textScore.text = CrScore.ToString();
            }
            else
            {
                FinishS.Play();
                imi = ImageGO.GetComponent<Image>();
                imi.sprite = GreenS;
                Text textBest = EasyGO.GetComponent<Text>();
                textBest.text = "BEST SCORE: " + PlayerPrefs.GetInt(HIGHSCORE, 9999).ToString();
                textBest = ScoreGO.GetComponent<Text>();
                textBest.text = CrScore.ToString();
            }
        }
    }

    /// <summary>
    /// Shows progress as an integer percentage, so 45 rows of 150 gives 4500 / 150 = 30 and
    /// displays 30%, and sounds samples 10, 20 and 30 together.
    /// </summary>
    void PlayFail()
    {
        Text textScore = ScoreGO.GetComponent<Text>();
        textScore.text = (100 * BienChay / DoDaiBai).ToString() + "%";
        p[10] = AndroidNativeAudio.play(s[10], 1f, -1f, 1, 0, 1f);
        p[20] = AndroidNativeAudio.play(s[20], 1f, -1f, 1, 0, 1f);
        p[30] = AndroidNativeAudio.play(s[30], 1f, -1f, 1, 0, 1f);
    }

    /// <summary>
    /// Alternates the button between RedS and mau every tenth of a second: at Time.time 3.27 the
    /// value 32 is even and mau shows, at 3.31 the value 33 is odd and RedS shows.
    /// </summary>
    void BlinkB(string tenNut, Sprite mau)
    {
        bti = GameObject.Find(tenNut);
        imi = bti.GetComponent<Image>();
        if ((int)(Time.time * 10f) % 2 == 1)
            imi.sprite = RedS;
        else
            imi.sprite = mau;
    }

    /// <summary>
    /// Per-frame driver: pause toggle, end-of-round credit, clock and score, delayed row shifts, ad
    /// timing, blinking and the check for a missed second tile.
    /// </summary>
    void Update()
    {
        // Escape toggles the quit dialog and pauses by setting timeScale to 0; Time.time stops
        // advancing while paused, so the clock and all delays freeze with it.
        if (Input.GetKeyDown(KeyCode.Escape))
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

        // Credits the final score to diamonds on the first frame after the round ends; KTKetThuc
        // keeps later frames from adding it again.
        if (KetThuc && !KTKetThuc)
        {
            KTKetThuc = true;
            PlayerPrefs.SetInt("Diamonds", PlayerPrefs.GetInt("Diamonds") + CrScore);
            TextDM.text = PlayerPrefs.GetInt("Diamonds").ToString();
        }

        if (BatDau && !KetThuc)
        {
            TongTG = Time.time - BatDauDem;
            // Score is milliseconds per row divided by a length factor: 30 s over 150 rows with a
            // shortest song of 100 rows gives 200 / (1 + 0.1 × 1.5) = 200 / 1.15 ≈ 173.9, stored
            // as 173.
            CS = TongTG / DoDaiBai * 1000f / (1f + 0.1f * DoDaiBai / DoDaiMin);
        }

        // Running the shift here instead of in NhanPhim leaves the tapped tile blue for about 0.05
        // s.
        if (KTChuyenMau && Time.time - TGChuyenMau > 0.05f)
        {
            ChuyenMau();
            KTChuyenMau = false;
        }

        // Without the no-ads purchase, after the round ends the wait overlay appears between 0.8
        // and 1 s, the interstitial is requested once after 1.3 s and the overlay hides after 1.5
        // s.
        if (KetThuc && PlayerPrefs.GetInt("DaNoAds") == 0)
        {
            if (Time.time - BDDemBlink > 0.8f && Time.time - BDDemBlink < 1f && !kthiencanwait)
            {
                CanWait.enabled = true;
                kthiencanwait = true;
            }
            if (Time.time - BDDemBlink > 1.5f && kthiencanwait)
            {
                CanWait.enabled = false;
                kthiencanwait = false;
            }
            if (Time.time - BDDemBlink > 1.3f && !kthienqc)
            {
                AdmobVNTIS_Interstitial._showInterstitialImmediately();
                kthienqc = true;
            }
        }

        // Failure path: keeps blinking the offending button and, after tgblink seconds, switches
        // to the game-over canvas.
        if (KTBlink)
        {
            BlinkB(ButtonBiBlink, MauBiBlink);
            if (Time.time - BDDemBlink > tgblink)
            {
                CanGO.enabled = true;
                CanPlay.enabled = false;
                CanNen.enabled = false;
            }
        }

        if (KTHighScore)
        {
            Color mau = textnewbest.color;
            // Alpha follows a sine of time, repeating about every 0.157 s (2π / 40) for the
            // flashing new-best text.
            textnewbest.color = new Color(mau.r, mau.g, mau.b, Mathf.Sin(Time.time * 40f));
        }

        // Completion path, where no blink is running, switches to the game-over canvas after the
        // same delay.
        if (KetThuc && !KTBlink && Time.time - BDDemBlink > tgblink)
        {
            CanGO.enabled = true;
            CanPlay.enabled = false;
            CanNen.enabled = false;
        }

        // If the second tile of a two-tile row is still black 0.2 s after the first was tapped,
        // that tile blinks black and red and the round fails.
        if (KTPhim1 && Time.time - TGPhim1 > TGGiuaHaiPhim)
        {
            for (int i = 5; i < 9; i++)
            {
                gox = GameObject.Find("Button" + i.ToString());
                imx = gox.GetComponent<Image>();
                if (imx.sprite == BlackS)
                {
                    KTPhim1 = false;
                    ButtonBiBlink = "Button" + i.ToString();
                    MauBiBlink = BlackS;
                    BDDemBlink = Time.time;
                    KTBlink = true;
                    PlayFail();
                    KetThuc = true;
                    FailS.Play();
                }
            }
        }

        // Taken every frame, also before the round starts, so CrScore mirrors the latest CS.
        CrScore = (int)CS;
    }

    /// <summary>
    /// Maps a note character to its sample by position in PhimDan; characters not in PhimDan, or
    /// beyond the 61 loaded samples, play nothing.
    /// </summary>
    void PlayPiano(char C)
    {
        int viTri = PhimDan.IndexOf(C);
        if (viTri >= 0 && viTri < s.Length && viTri < p.Length)
            p[viTri] = AndroidNativeAudio.play(s[viTri], 1f, -1f, 1, 0, 1f);
    }

    /// <summary>
    /// Closes the pause dialog and restores normal time.
    /// </summary>
    public void ResumeClick()
    {
        ClickS.Play();
        Time.timeScale = 1f;
        CanQuit.enabled = false;
    }

    /// <summary>
    /// Opens the developer's store page in the browser or store app.
    /// </summary>
    public void MoreGameClick()
    {
        ClickS.Play();
        Application.OpenURL("https://play.google.com/store/apps/developer?id=zalvaZo+Games");
    }

    /// <summary>
    /// Releases every loaded sample and the native pool before returning to the menu; timeScale is
    /// reset because the pause dialog may have set it to 0.
    /// </summary>
    public void HomeClick()
    {
        for (int i = 0; i < 61; i++)
            AndroidNativeAudio.unload(s[i]);
        AndroidNativeAudio.releasePool();
        Time.timeScale = 1f;
        SceneManager.LoadScene("Menu");
    }

    /// <summary>
    /// Reloading this scene starts a fresh round, running Awake and Start again and incrementing
    /// the play count.
    /// </summary>
    public void RePlayClick()
    {
        ClickS.Play();
        Time.timeScale = 1f;
        SceneManager.LoadScene("Play2");
    }

    /// <summary>
    /// Exits the application from the quit dialog.
    /// </summary>
    public void QuitClick()
    {
        Application.Quit();
    }

    /// <summary>
    /// Builds an Android ACTION_SEND intent with plain-text subject and body, wraps it in a chooser
    /// titled Share Via and starts it from Unity's current activity.
    /// </summary>
    IEnumerator ShareAndroidText()
    {
        yield return new WaitForEndOfFrame();
        AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
        AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
        intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
        intentObject.Call<AndroidJavaObject>("setType", "text/plain");
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), subject);
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), body);
        AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
        AndroidJavaObject jChooser = intentClass.CallStatic<AndroidJavaObject>("createChooser", intentObject, "Share Via");
        currentActivity.Call("startActivity", jChooser);
    }
}
