/*
 * Runs a Unity puzzle game in which numbers 1..16 are placed into 16 positions in each of seven
 * on-screen fields and checked against a stored solution. Awake looks up all UI components by
 * index, registers the button handlers, loads statistics and settings, and builds the first board.
 * Button handlers mostly set static flags, and Update consumes those flags once per frame. Update
 * first plays whichever animation flag is set. When no animation is running, it handles the
 * pending click in fieldNumber and fieldPosition through SelectNumber or SetNumber, and it also
 * redraws the undo and hint changes, the credit counter and the settings. All state is static and
 * is passed by ref to the helper classes Initialisieren, Dots, Check and Motion; field 7 has no
 * row of its own, so position p in field 7 is stored as field[4, 15 - p].
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

/// <summary>
/// The controller keeps its whole game state in static fields, so the static handlers registered as
/// button listeners and the per-frame Update work on the same data; the instance fields here are
/// only the inspector-assigned canvases and the per-field button arrays.
/// </summary>
[System.Serializable]
public class GameController : MonoBehaviour
{
    //Canvases
    [SerializeField]
    public GameObject Main_Titles, PlayingField, Field1, Field2, Field3, Field4, Field5, Field6, Field7,  Select,  Steuerung, Bombe, Kurven, Statistics;
    /// <summary>
    /// The cell chosen most recently: selectedField is the field 1..7 and selectedPosition is 0..15
    /// within it. SelectNumber writes into that cell when the number is clicked after the cell;
    /// selectedNumber (1..16) and selectedValue (0..15, a candidate index) hold the chosen number.
    /// </summary>
    private static int selectedField,           // field number selected with mouse
		selectedPosition,                       // field position selected with mouse
						selectedValue = -1,     // value (1-16) selected with mouse
						selectedNumber = -1,    // value (1-16) selected with mouse
						hintField,              // Feldnummer f. angezeigten Hinweis
						hintPosition,           // Feldposition für angezeigten Hinweis
						undoPointer = 0;        // Anzahl der bisher gemachten Aktionen (Maus Aktionen)
    /// <summary>
    /// undoMax sets the length of undoField and undoPosition in Awake. hintMax and difficultyStart
    /// select the stat bucket that a game is counted in, so both must keep their values from the
    /// first move until GameWon.
    /// </summary>
    public static int   undoMax = 200,          // Maximal speicherbare Anzahl von Aktionen
						hintCounter = 0,        // Anzahl der genutzten Hilfen bei einer Aufgabe
						hintMax = 0,            // Höchste Hilfestufe während der Aufgabe
						difficultyStart = 1;    // Schwierigkeitsgrad beim Start der Aufgabe (wg. Statistik)
    /// <summary>
    /// These two arrays run in parallel and are indexed by undoPointer. Entry i records the field
    /// and position of the i-th recorded move, and Undo plus Update use them to clear the latest
    /// cell.
    /// </summary>
    private static int[] undoField,             // Feldnummer bei den Aktionen
						undoPosition;           // Feldposition bei den Aktionen
    /// <summary>
    /// Used in select-first mode, where SetNumber commits a number only on a second identical
    /// click; the active* fields hold the first click so the second one can be compared with it.
    /// </summary>
    public static bool activeSecondTime = false; // Variable zur korrekten Zuweisung in doppelt besetztem Feld accepted
    /// <summary>
    /// StartGame sets this and GameWon clears it; RestartGame does nothing while it is false, and
    /// Update handles board clicks only while it is true and the game is not yet won.
    /// </summary>
    private static bool gameStarted = false;    // tells, ob Aufgabe gestartet ist
    private static bool gameWon;                // tells Aufgabe gelöst
    /// <summary>
    /// Set by GiveHint when a cell was chosen for a hint; the next board click makes Update clear
    /// the hint text at hintField/hintPosition.
    /// </summary>
    private static bool hintActive = false;     // Variable zur Anzeige eines Hinweises (Licht)
    /// <summary>
    /// Set by Undo when undoPointer was above zero; Update then clears the cell recorded at the
    /// already decremented undoPointer and resets this flag.
    /// </summary>
    private static bool undoActive = false;     // Variable zur Anzeige einer Bearbeitung mit "Undo"
    /// <summary>
    /// Mirrors selectTogg.isOn as last seen, so Update can run its reset code once per change of
    /// the toggle instead of every frame.
    /// </summary>
    private static bool selectToggle = false;   // toggle status
    /// <summary>
    /// memoryEdit means clicks toggle candidate marks in value instead of writing numbers;
    /// memoryShow and memoryShow_old give Update an edge test that draws or clears the marks once
    /// per change.
    /// </summary>
    private static bool memoryEdit = false,     // toggle status
						memoryShow = false,     // toggle status
						memoryShow_old = false, // toggle status
						firstStart;             // Flag bleibt gleich bis zum ersten Start
	/// <summary>
	/// Keep the note toggle state from before Mechanic mode was opened, so Update can restore it
	/// when Mechanic mode closes.
	/// </summary>
	private static bool editToggInterOld,       // old status edit-toggle
						editToggIsOld;          // old status edit-toggle
	/// <summary>
	/// Filled by Initialisieren.Field_init and indexed [row, position], with rows 0..6 and
	/// positions 0..15 as the copy loops in StartGame use them. GiveHint reads the path order from
	/// fieldPath and also flips its signs in place.
	/// </summary>
	public static int[,]    // alle Matrizen zu Beginn des Spieles, fuer evtl. Loesung fuer Nutzer,
						field, // Aktuelles Spielfeld
						fieldPath, // Zeitliche Entwicklung des Spieles (fuer hint, undo...)
						fieldSolution; // Aufagebem erstellten Feld
	/// <summary>
	/// Snapshots taken at the end of StartGame and copied back by RestartGame, so a restart replays
	/// the same puzzle even after GiveHint has changed the signs in fieldPath.
	/// </summary>
	public static int[,] save_field, save_fieldPath, save_fieldSolution; // Kopie der Startmatrizen für den Neustart
	/// <summary>
	/// Two-element outputs of Check.GetCoord for the clicked cell, which are then handed to
	/// Check.Show_Images to draw the related frames and curves.
	/// </summary>
	public static int[] ringDirection,  // mit welchem Ring überprüft worden
						ringNumber; // in welchem Feld wird überprüft
	/// <summary>
	/// Candidate marks indexed [row 0..6, position 0..15, number-1 0..15]. A click in note mode
	/// flips one entry, and Dots.DotSet draws the whole array.
	/// </summary>
	public static bool[,,] value; // Felderinhalt Maybe
	/// <summary>
	/// Loaded by StatisticLoad and indexed [difficulty-1, hint level, slot]. Slot 0 counts wins,
	/// slot 1 counts games begun but not won, slot 2 holds the best credit and slot 3 holds the
	/// average credit; GameWon, Undo and the first-move code update it.
	/// </summary>
	public static int[,,] stat; // Felderinhalt Maybe
	// integer Werte
	public static int fieldNumber = -1, // Haben wir eine Feldnummer?
						fieldPosition = -1, // Haben wir eine Positon im Feld?
						difficulty = 1, // Schwierigkeitsgrad einer Aufgabe
						hintLevel = 0, // An/Aus bzw. wie viele Hint-Lichter
						hintLevel_old = -1,  // Überprüft, ob aus oder An geschaltet wurde
						activeselectedNumber = -1, // Für das zweite MouseClick mit AltGrTaste
						activefieldPosition = -1, // Für das zweite MouseClick mit AltGrTaste
						activefieldNumber = -1, // Für das zweite MouseClick mit AltGrTaste
						activeNumber = 0, // Ausgewählte Nummer am Anfang
						clickNumber = 0, // dreistellige Eingabe gilt für Textfelder
						startTime = 0, // Erste Sekunde nach dem ersten Klick => Stopuhr beginnt
						AnimeCounter = 0, // Für Berechnung der Animation
						AnimeSpeed = 4, // Var für die Animationsgeschwindigkeit
						AnimeSelection = 0; // Variablen für Umschaltung der Animationen
	/// <summary>
	/// Text components of each canvas in hierarchy order. For the field arrays, index p is the
	/// number shown at position p, which is why field 4 and field 7 are updated together at p and
	/// 15 - p.
	/// </summary>
	public static UnityEngine.UI.Text[] buttonsSelect,
						buttonsField1,
						buttonsField2,
						buttonsField3,
						buttonsField4,
						buttonsField5,
						buttonsField6,
						buttonsField7,
						controlText, statisticText, playingfieldText, titleText; // Liste aller Texte
	/// <summary>
	/// Single texts picked out of playingfieldText and titleText by the pointer constants below, so
	/// the pointers must match the child order of those canvases.
	/// </summary>
	public static UnityEngine.UI.Text Credit, WinNumbers, Title, Title_left, Title_top, TeaserWarning;
	// CommonPointer
    public static int playingfieldTextpointer = 130,                // Für WinNumbers
						playingfieldImagepointer = 2101,            // Lichter
						CreditPointer = 131;                        // If Show CreditVisible
    /// <summary>
    /// The four title texts sit at consecutive indices 0..3 of titleText, each pointer being the
    /// previous one plus 1.
    /// </summary>
    public static int   TitlePointer = 0,                           // Titelpointer
						Title_leftPointer = TitlePointer + 1,       // Titelpointer
						Title_topPointer = Title_leftPointer + 1,   // Titelpointer
						TeaserWarningPointer = Title_topPointer + 1;      // Anzeige des Teasers
	// DeteilPointer der Steuerung
	public static int   controlMainTextStart = 0,                       // Erstes Textfeld im Hauptfenster
						controlMainTextEnd = controlMainTextStart + 7, // Letztes Textfeld im Hauptfenster
						controlMainButtonStart = 0,                     // Erstes Tastenfeld im Hauptfenster
						controlMainButtonEnd = controlMainButtonStart + 6,  // Letztes Tastenfeld im Hauptfenster
						controlMainImageStart = 1,                      // Erste Grafik im Hauptfenster
						controlMainImageEnd =  controlMainImageStart + 16,  // Letzte Grafik im Hauptfenster
						controlMainSliderStart = 0,                     // 1. Slider im Hauptfenster
						controlMainSliderEnd = controlMainSliderStart + 1, // Letzter Slider im Hauptfenster

						controlInfoImage = 0, // ControlInfo
						controlInfoButtonStart = controlMainButtonEnd + 1, //  7
						controlInfoButtonEnd = controlInfoButtonStart +  3, // 10
						controlInfoImageStart = controlMainImageEnd + 1, // 18
						controlInfoImageEnd = controlInfoImageStart +  3, // 21
						controlTutorialStart = controlMainTextEnd + 1, // 8
						controlTutorialEnd = controlTutorialStart + 3, // 11
						controlImpButtonStart = controlInfoButtonEnd + 1, // 11
						controlImpButtonEnd = controlImpButtonStart + 0,  // 11
						controlImpImageStart = controlInfoImageEnd + 1, // 22
						controlImpImageEnd = controlImpImageStart + 0, // 22
						controlImpressumStart = controlTutorialEnd + 1, // 12
						controlImpressumEnd = controlImpressumStart +  1, // 13
						debugTextPointer = controlImpressumEnd + 1, // 14 ControlInfoEND

						controlMechButtonStart = controlImpButtonEnd + 1, // 12 ControlMech1
						controlMechButtonEnd = controlMechButtonStart + 0, // 12 ControlMech1
						controlMechTextStart = debugTextPointer + 1, // 15 ControlMech2
						controlMechTextEnd = controlMechTextStart + 6, // 21 ControlMech2
						controlMechImageStart = controlImpImageEnd + 1, // 23
						controlMechImageEnd = controlMechImageStart + 17, // 40
						controlMechToggleStart = 0, // ControlMech3
						controlMechToggleEnd = controlMechToggleStart + 6, // 6

						controlReduceButtonStart = controlMechButtonEnd + 1,  // 13 ControVersion1
						controlReduceButtonEnd = controlReduceButtonStart + 5, // 18 ControVersion1
						controlReduceImageStart = controlMechImageEnd + 1, // 41
						controlReduceImageEnd = controlReduceImageStart + 6; // 47
    /// <summary>
    /// Indices into buttonListe, the buttons of the playing field canvas. Awake adds Undo and
    /// GiveHint listeners at these two indices, and Update shows or hides the hint button by
    /// HintButtonPointer.
    /// </summary>
    public static int UndoButtonPointer = 128, HintButtonPointer = 129;

    /// <summary>
    /// Per-field button arrays that Initialisieren.*_Tasten wires up in Awake; index 0 is the
    /// selection row and 1..7 are the fields.
    /// </summary>
    private UnityEngine.UI.Button[] tasten0, tasten1, tasten2, tasten3, tasten4, tasten5, tasten6, tasten7; // Alle Knöpfe Feld+Control
    /// <summary>
    /// controlButtons holds the control canvas buttons in hierarchy order, and Awake binds indices
    /// 0..18 to handlers. buttonListe holds the playing field buttons.
    /// </summary>
    private static UnityEngine.UI.Button[] controlButtons, statisticButtons, buttonListe;
    /// <summary>
    /// playingfieldToggles index 0 is the view/change toggle and index 1 is the note toggle, as
    /// Awake assigns them. controlToggles 0..6 are the Mechanic settings.
    /// </summary>
    private static UnityEngine.UI.Toggle[] controlToggles, playingfieldToggles;
    private static UnityEngine.UI.Toggle selectTogg; //Anschauen/Ändern Toggle
    private static UnityEngine.UI.Toggle editTogg; // Notieren Toggle
    /// <summary>
    /// Index 17 of controlButtons is the one Awake binds to GiveHint; in reduced mode Update shows
    /// this button instead of the playing field hint button.
    /// </summary>
    public static int controlHintPointer = 17; // Hinweis-Taste im reduzierten Panel (aktivieren bzw deaktivieren)
    /// <summary>
    /// In each field array the frame for position p is read at index 19 + 33 * p, for example
    /// position 2 gives 85. In imagesSelect the frame for number n+1 is at 19 + n, and indices 1..8
    /// receive the contrast colour.
    /// </summary>
    private static UnityEngine.UI.Image[] imagesField1, imagesField2, imagesField3, imagesField4, imagesField5, imagesField6, imagesField7, imagesSelect, curves; // Grafiken wie Rahmen oder Lämpchen
    private static UnityEngine.UI.Image[] controlImages, statisticImages, titleImage; // Grafiken von Controls
    private static UnityEngine.UI.Image bombe, Logo, RT, RT_left, RT_top;
    /// <summary>
    /// Indices into titleImage that pick the logo and three variants of one title graphic; Awake
    /// enables one variant depending on the screen shape.
    /// </summary>
    public static int RTPointer = 2;
    public static int RT_leftPointer = 3;
    public static int RT_topPointer = 4;
    public static int LogoPointer = 1;
    /// <summary>
    /// Slider 0 sets the difficulty that StartGame reads, and slider 1 sets the hint level that
    /// Update reads each frame.
    /// </summary>
    private static UnityEngine.UI.Slider[] controlSliders;     // Array Slider
    /// <summary>
    /// While true, clicks on selection positions 0..9 are collected as decimal digits into
    /// clickNumber instead of selecting a number; Impressum sets it and ImpressumBack consumes it.
    /// </summary>
    public static bool activeWunsch = false; // Checkvariable für Wunsch Input
    /// <summary>
    /// Lets the Statistic button act as a toggle: a second press calls StatisticsEnd.
    /// </summary>
    public static bool activeStatistic = false; // Checkvariable für Statistikanzeige
    /// <summary>
    /// creditFactorDiff is indexed by difficulty-1; it scales creditMax, is passed to NewCredit and
    /// is deducted once for each wrong entry. creditFactorHint is indexed by hintLevel and
    /// multiplies the difficulty factor that GiveHint deducts.
    /// </summary>
    private static int[]
    creditFactorDiff = new int[] { 50, 70, 100, 150 }, // Factor für Credit-Berechnung im Init-Array 0..3 falsche Werte immer 0
		creditFactorHint = new int[] { 0, 0, 3, 3 }; // Faktor für Abzug je Hinweisstufe
    /// <summary>
    /// creditNow is the real score and creditShow is the number on screen, which Update moves
    /// toward creditNow one step at a time; creditTimer holds back the next step. creditMax is
    /// creditInit times the difficulty factor.
    /// </summary>
    private static int creditInit, // ermittelt Feldeintragungen auf Loesungsweg
						creditNow = 0, // aktueller Contingent für Berechnung
						creditShow = 0, // aktueller Contingent für Anzeige
						creditMax, // maximaler Contingent für Berechnung
						lastCorrect, // Zahl des letzten erfolgreichen Eintrags
						creditTimer = 0, // erzeugt Verzögerung
						StatisticVersion = 2; // Version der Statistik-Datei
    /// <summary>
    /// Any of the five animation flags blocks almost every button handler, and while one is set
    /// Update does nothing but advance that animation.
    /// </summary>
    public static bool initAnime = true,
						gameWonAnime = false,
						gameLostAnime = false,
						bigAnime = false,
						smallAnime = false,
						contrast = true;
    /// <summary>
    /// Settings that StatisticLoad reads and StatisticSave writes together with the statistics; the
    /// Mechanic screen edits them through controlToggles.
    /// </summary>
    private static bool CreditVisible = true,
						ReducedMode = false,
						MechanicMode = false,
						MechanicModeOld = false,
						memoryEditOld = false,
						SkipIntro = false,
						BigNumbers = false,
						ShowDots = true,
						ShowNumbers = false,
						creditON = false;
    /// <summary>
    /// Source for the random number, size, colour and position of WinNumbers during the win
    /// animation.
    /// </summary>
    private static System.Random zufall = new System.Random();
    /// <summary>
    /// Pixel shift applied on narrow screens, computed once in Awake and handed to every Motion
    /// call so the animations place elements with the same offset.
    /// </summary>
    private static int tabletOffsetX = 0, tabletOffsetY = 0;
    /// <summary>
    /// Opened through StatisticLoad by ref and later passed to each StatisticSave call.
    /// </summary>
    public static FileStream statisticFile;

    /// <summary>
    /// Builds the whole UI state once. Component arrays must be fetched before any handler or
    /// ReInit runs, because these use them by fixed index; the call order below follows that need.
    /// </summary>
    private void Awake()
    {
        ringDirection = new int[2];	//  [selectedField,selectedPosition] = Stelle im Feld; tells in welchem Sucube geklickt worden ist
        ringNumber = new int[2];  //  [selectedField,selectedPosition] = Stelle im Feld; tells in welchem Sucube geklickt worden ist

        // Candidate marks for rows 0..6, positions 0..15 and numbers 1..16 (stored as 0..15).
        value = new bool[7, 16, 16];
        imagesField1 = new UnityEngine.UI.Image[290];     // Rahmen um die Ringe
        imagesField2 = new UnityEngine.UI.Image[290];     // Rahmen um die Ringe
        imagesField3 = new UnityEngine.UI.Image[290];     // Rahmen um die Ringe
        imagesField4 = new UnityEngine.UI.Image[290];     // Rahmen um die Ringe
        imagesField5 = new UnityEngine.UI.Image[290];     // Rahmen um die Ringe
        imagesField6 = new UnityEngine.UI.Image[290];     // Rahmen um die Ringe
        imagesField7 = new UnityEngine.UI.Image[290];     // Rahmen um die Ringe
        imagesSelect = new UnityEngine.UI.Image[19];    // Rahmen um die Auswahlliste

        creditFactorDiff = new int[] { 50, 70, 100, 150 }; // Factor für Credit-Berechnung im Init-Array 0..3 falsche Werte immer 0
		creditFactorHint = new int[] { 0, 0, 3, 3 }; // Faktor für Abzug je Hinweisstufe

        curves = new UnityEngine.UI.Image[33];

        // Both undo arrays are sized from undoMax, so moves can be recorded at indices 0..199.
        undoField = new int[undoMax];
        undoPosition = new int[undoMax];

        // Snapshot buffers with the same [7,16] shape that StartGame and RestartGame copy into and
        // out of.
        save_field = new int[7, 16];
        save_fieldPath = new int[7, 16];
        save_fieldSolution = new int[7, 16];

        // Green used for the number field images 1..8 at start; Update swaps it with the yellow
        // colour when the contrast setting changes in Mechanic mode.
        Color contrastColor = new Color32(0, 195, 26, 255);

        // Titel
        titleText = Main_Titles.GetComponentsInChildren<Text>();
        // Title graphics and texts are picked by fixed index from the components under
        // Main_Titles, so the child order of that canvas matters.
        Title = titleText[TitlePointer];
        Title_left = titleText[Title_leftPointer];
        Title_top = titleText[Title_topPointer];
        TeaserWarning = titleText[TeaserWarningPointer];
        titleImage = Main_Titles.GetComponentsInChildren<Image>();
        Logo = titleImage[LogoPointer];
        RT = titleImage[RTPointer];
        RT_left = titleImage[RT_leftPointer];
        RT_top = titleImage[RT_topPointer];
        // After this sequence the left variants are on and RT and Title are off; the tablet branch
        // below may switch to the top variants instead.
        RT.enabled = true;
        RT_left.enabled = false;
        Title.enabled = false;
        Title_left.enabled = true;
        TeaserWarning.enabled = true;
        RT.enabled = false;
        RT_left.enabled = true;

        // Playing Field Darstellung  TEXT  TEXT  TEXT  TEXT  TEXT  TEXT  TEXT  TEXT
        // Texte der einzelnen Felder
        buttonsSelect = Select.GetComponentsInChildren<Text>(); buttonsField7 = Field7.GetComponentsInChildren<Text>();
        buttonsField1 = Field1.GetComponentsInChildren<Text>(); buttonsField4 = Field4.GetComponentsInChildren<Text>();
        buttonsField2 = Field2.GetComponentsInChildren<Text>(); buttonsField5 = Field5.GetComponentsInChildren<Text>();
        buttonsField3 = Field3.GetComponentsInChildren<Text>(); buttonsField6 = Field6.GetComponentsInChildren<Text>();
		// Darstellungslichter der einzelnen Felder
        imagesField1 = Field1.GetComponentsInChildren<Image>(); imagesField4 = Field4.GetComponentsInChildren<Image>();
        imagesField2 = Field2.GetComponentsInChildren<Image>(); imagesField5 = Field5.GetComponentsInChildren<Image>();
        imagesField3 = Field3.GetComponentsInChildren<Image>(); imagesField6 = Field6.GetComponentsInChildren<Image>();
        imagesField7 = Field7.GetComponentsInChildren<Image>();imagesSelect = Select.GetComponentsInChildren<Image>();
        // Turns the selection frames off before the first frame.
        Check.Select_Off(imagesSelect);

        // Alle Lichter erscheinen nur wenn written ist hellgrün
        Dots.DotEnables(imagesField1, imagesField2, imagesField3, imagesField4, imagesField5, imagesField6, imagesField7);
        // Indices 1..8 of every field image array get the start colour; the Mechanic contrast code
        // in Update recolours the same indices.
        for (int n = 1; n < 9; n++)
        {
            imagesField1[n].color = contrastColor;
            imagesField2[n].color = contrastColor;
            imagesField3[n].color = contrastColor;
            imagesField4[n].color = contrastColor;
            imagesField5[n].color = contrastColor;
            imagesField6[n].color = contrastColor;
            imagesField7[n].color = contrastColor;
            imagesSelect[n].color = contrastColor;
        }

        // Playing Field Anwender Methoden  BUTTON  BUTTON  BUTTON  BUTTON  BUTTON  BUTTON  BUTTON  BUTTON  BUTTON
        tasten0 = Select.GetComponentsInChildren<Button>(); tasten7 = Field7.GetComponentsInChildren<Button>();
        tasten1 = Field1.GetComponentsInChildren<Button>(); tasten4 = Field4.GetComponentsInChildren<Button>();
        tasten2 = Field2.GetComponentsInChildren<Button>(); tasten5 = Field5.GetComponentsInChildren<Button>();
        tasten3 = Field3.GetComponentsInChildren<Button>(); tasten6 = Field6.GetComponentsInChildren<Button>();

        // Each Initialisieren call receives one button array by ref and wires its buttons for that
        // field number.
        Initialisieren.Select_Tasten(ref tasten0);
        Initialisieren.Field1_Tasten(ref tasten1);
        Initialisieren.Field2_Tasten(ref tasten2);
        Initialisieren.Field3_Tasten(ref tasten3);
        Initialisieren.Field4_Tasten(ref tasten4);
        Initialisieren.Field5_Tasten(ref tasten5);
        Initialisieren.Field6_Tasten(ref tasten6);
        Initialisieren.Field7_Tasten(ref tasten7);

        //Controls Anwender Methoden  BUTTON  BUTTON  BUTTON  BUTTON  BUTTON  BUTTON  BUTTON  BUTTON  BUTTON
        controlButtons = Steuerung.GetComponentsInChildren<Button>();
        // Buttons 0..6 belong to the main panel, 7..12 to the info, imprint and Mechanic screens,
        // and 13..18 to the reduced panel. These indices match the control*Button ranges used by
        // the Enable and Disable helpers.
        controlButtons[0].onClick.AddListener(StartGame);
        controlButtons[1].onClick.AddListener(RestartGame);
        controlButtons[2].onClick.AddListener(Reduce);
        controlButtons[3].onClick.AddListener(Statistic);
        controlButtons[4].onClick.AddListener(Tutorial);
        controlButtons[5].onClick.AddListener(Mechanic);
        controlButtons[6].onClick.AddListener(FinalQuit);
        controlButtons[7].onClick.AddListener(InfoForward);
        controlButtons[8].onClick.AddListener(InfoBackward);
        controlButtons[9].onClick.AddListener(Impressum);
        controlButtons[10].onClick.AddListener(TutorialBack);
        controlButtons[11].onClick.AddListener(ImpressumBack);
        controlButtons[12].onClick.AddListener(MechanicBack);
        // Reduced panel: Expand, Start, Restart, Undo, Hint and Quit, at indices 13..18, which is
        // controlReduceButtonStart to controlReduceButtonEnd.
        controlButtons[13].onClick.AddListener(Expand);
        controlButtons[14].onClick.AddListener(StartGame);
        controlButtons[15].onClick.AddListener(RestartGame);
        controlButtons[16].onClick.AddListener(Undo);
        controlButtons[17].onClick.AddListener(GiveHint);
        controlButtons[18].onClick.AddListener(FinalQuit);
        controlSliders = Steuerung.GetComponentsInChildren<Slider>();
        controlText = Steuerung.GetComponentsInChildren<Text>();
        controlImages = Steuerung.GetComponentsInChildren<Image>();
        controlToggles = Steuerung.GetComponentsInChildren<Toggle>();
        // Shows the main panel, then hides the info, tutorial and imprint parts, so only the main
        // controls and the info image start out visible.
        EnableMain();
        controlImages[controlInfoImage].enabled = true; //Linsentaste + Rankorder
        DisableInfo();
        DisableTutorial();
        DisableImp(); // Linse
		DisableImpressum();

        // With vSync off the game asks for 20 frames per second. Every animation counts frames, so
        // its length in seconds follows from this rate.
        QualitySettings.vSyncCount = 0;
        Application.targetFrameRate = 20;
        Debug.Log(" Drei");
        // Anpassung für Tablets mit schmalerem Seitenverhältnis
        if ((float)UnityEngine.Screen.width / UnityEngine.Screen.height < 1.4f)
        {
            // For example, a 1024x768 screen has aspect 1.33 and gets scale 0.8, so the logo moves
            // to (72, 656) and the offsets become X = -40 and Y = 40.
            float scale = Screen.width / 1280.0f;
            Logo.transform.position = new Vector2(+90.0f * scale, 960.0f * scale - 140.0f * scale);
            Title.enabled = false;
            Title_left.enabled = false;
            Title_top.enabled = true;
            RT.enabled = false;
            RT_left.enabled = false;
            RT_top.enabled = true;
            // These offsets are kept in static fields and passed to every Motion call, so animated
            // elements use the same shift.
            tabletOffsetX = (int)(-50 * scale); tabletOffsetY = (int)(+50 * scale);
            TeaserWarning.transform.position = new Vector2(20.0f * scale, 420.0f * scale - 125.0f * scale);
            PlayingField.transform.position = new Vector2(PlayingField.transform.position.x + tabletOffsetX, PlayingField.transform.position.y + tabletOffsetY);
            Steuerung.transform.position = new Vector2(Steuerung.transform.position.x - 20.0f * scale, Steuerung.transform.position.y + tabletOffsetY);
            Statistics.transform.position = new Vector2(Statistics.transform.position.x + tabletOffsetX, Statistics.transform.position.y + tabletOffsetY);
            Debug.Log(PlayingField.transform.position.x.ToString());
            Debug.Log(PlayingField.transform.position.y.ToString());
        }
        Debug.Log("Screenwidth  " + Screen.width + "  Screenheight  " + Screen.height + " Aspect  " + Camera.main.aspect);
        // "Buttons" für den Undo und CleanUp Funktion
        // Texte der einzelnen Felder
        playingfieldText = PlayingField.GetComponentsInChildren<Text>();
        // WinNumbers and Credit are texts at indices 130 and 131 of the playing field canvas.
        WinNumbers = playingfieldText[playingfieldTextpointer];
        Credit = playingfieldText[CreditPointer];
        playingfieldToggles = PlayingField.GetComponentsInChildren<Toggle>();
        // The view/change toggle is index 0 and the note toggle is index 1.
        selectTogg = playingfieldToggles[0];
        editTogg = playingfieldToggles[1];
        // The note toggle's label and first image stay hidden until Update sees a hint level of 2
        // or more, or until Mechanic mode shows them.
        editTogg.GetComponentInChildren<Text>().enabled = false;
        editTogg.GetComponentsInChildren<Image>()[0].enabled = false;
        // Undo is visible from the start. The hint button appears only when Update sees a hint
        // level above 2, and then on the playing field or the reduced panel depending on
        // ReducedMode.
        buttonListe = PlayingField.GetComponentsInChildren<Button>();
        buttonListe[UndoButtonPointer].onClick.AddListener(Undo);
        buttonListe[HintButtonPointer].onClick.AddListener(GiveHint);
        buttonListe[UndoButtonPointer].gameObject.SetActive(true);
        buttonListe[HintButtonPointer].gameObject.SetActive(false);
        controlButtons[controlHintPointer].gameObject.SetActive(false);
        // Texte für Statistik
        bombe = Bombe.GetComponentInChildren<Image>();
        curves = Kurven.GetComponentsInChildren<Image>();
        statisticText = Statistics.GetComponentsInChildren<Text>();
        statisticButtons = Statistics.GetComponentsInChildren<Button>();
        // The first statistics button closes the statistics view.
        statisticButtons[0].onClick.AddListener(StatisticsEnd);
        statisticImages = Statistics.GetComponentsInChildren<Image>();
        // Statistik laden
        Initialisieren.StatisticLoad(ref statisticFile, ref stat, ref SkipIntro, ref BigNumbers, ref ShowDots, ref ShowNumbers, ref CreditVisible, ref StatisticVersion,ref contrast);
        Initialisieren.ToPersistent();
        // Initialisiere Tafeln
        if (!Initialisieren.Field_init(ref field, ref fieldPath, ref fieldSolution, 4, difficulty)) { Application.Quit(); } // hier wird das Level eingestellt
        // SkipIntro
        if (SkipIntro)
        {
            // When the intro is skipped, rows 1..6 are emptied before the numbers are drawn, so
            // the board starts blank; row 0 is kept.
            for (int n = 1; n < 7; n++)
            {
                for (int x = 0; x < 16; x++)
                {
                    field[n, x] = 0;
                }
            }
        }
        // Zahlen realisieren
        Dots.InitNumbers(field, buttonsField1, buttonsField2, buttonsField3, buttonsField4, buttonsField5, buttonsField6, buttonsField7, buttonsSelect);
        // The intro animation starts on the first frame unless SkipIntro is set.
        initAnime = !SkipIntro;
        // Aktualisieren der Einstellung SkipIntro
        controlToggles[0].isOn = SkipIntro;
        // Toggles 1 and 2 act as a radio pair: the selected one is on and not interactable, so the
        // player can only switch to the other.
        if (BigNumbers)
        {
            controlToggles[1].isOn = false;
            controlToggles[2].isOn = true;
            controlToggles[1].interactable = true;
            controlToggles[2].interactable = false;
        }
        else
        {
            controlToggles[1].isOn = true;
            controlToggles[2].isOn = false;
            controlToggles[1].interactable = false;
            controlToggles[2].interactable = true;
        }
        //Aktualisieren weitere Einstellungen
        controlToggles[3].isOn = ShowDots;
        controlToggles[4].isOn = ShowNumbers;
        controlToggles[5].isOn = CreditVisible;
        controlToggles[6].isOn = !contrast;
        // Note mode needs dots or numbers to show; with both off the note toggle is forced off and
        // locked.
        if (!ShowDots && !ShowNumbers) { editTogg.isOn = false; editTogg.interactable = false; }
        // With intro skipped and big numbers set, the reduced layout is applied right away;
        // otherwise the end of the intro animation calls Reduce.
        if (BigNumbers && SkipIntro) { Reduce(); }
        // ReInit needs bombe, controlSliders and curves, so it must stay after their lookups.
        ReInit();
        // firstStart stays true until the first StartGame, so starting the first game does not
        // count as abandoning one.
        firstStart = true;
    }
    /// <summary>
    /// Clears the per-game flags, the wish-number input and the undo history, re-enables both
    /// sliders and turns off all ring highlights and candidate dots.
    /// </summary>
    private static void ReInit()
    {
        Debug.Log("ReInit");
        gameWon = false;
        bombe.enabled = false;
        activeWunsch = false;
        clickNumber = 0;
        undoPointer = 0;
        controlSliders[0].enabled = true;
        controlSliders[1].enabled = true;
        Check.Images_Off(imagesField1, imagesField2, imagesField3, imagesField4, imagesField5, imagesField6, imagesField7, curves);
        Dots.DotReset(imagesField1, imagesField2, imagesField3, imagesField4, imagesField5, imagesField6, imagesField7);
    }
    /// <summary>
    /// Starts a new puzzle. If an unfinished game with recorded moves is replaced, the lost
    /// animation is queued. The method then generates a field, computes the credit limit, resets
    /// selection and note state, and snapshots the matrices for RestartGame.
    /// </summary>
    private static void StartGame()
    {
        Color otherColor = new Color32(255, 218, 000, 255);
        // Ignored while any animation runs; every handler below uses the same guard.
        if (initAnime == false && gameWonAnime == false && gameLostAnime == false && bigAnime == false && smallAnime == false)
        {
            // Lief das Spiel und wir haben auf den Knopf geklickt und es gibt schon Einträge?
            if (SkipIntro == false && firstStart == false && undoPointer > 0) { gameLostAnime = true; }
            // Cleared before ReInit so that later restarts are treated as replacing an existing
            // game.
            firstStart = false;
            ReInit();
            hintMax = 0; hintCounter = 0;
            // The slider value is capped at 2. For example, a slider at 3 becomes difficulty 2,
            // the slider is set back to 2 and the teaser warning turns red.
            difficulty = (int)controlSliders[0].value;
            // Für Zusatzversion bleibt die Möglichkeit, die Zwischenstufen von darüber zu spielen
            if (difficulty > 2)
            {
                difficulty = 2; // nur Leichtes Rätsel kann gespielt werden
                                // Farbe ist für die Zwischenstufe noch unveröffentlicht.
                TeaserWarning.color = Color.red;
                controlSliders[0].value = 2.0f;
            }
            else
            {
                TeaserWarning.color = otherColor;
            }
            // activeNumber is 0 for a normal start or the wish number from ImpressumBack. If
            // generation fails, the application quits.
            if (!Initialisieren.Field_init(ref field, ref fieldPath, ref fieldSolution, difficulty, activeNumber)) { Application.Quit(); }
            // creditInit is the largest fieldPath entry in rows 1..6. For example, a largest value
            // of 40 at difficulty 2 gives creditMax = 40 * 70 = 2800.
            creditInit = 0;
            for (int n = 1; n < 7; n++)
            {
                for (int x = 0; x < 16; x++)
                {
                    creditInit = Math.Max(creditInit, fieldPath[n, x]);
                }
            }
            // Credit Rechenmethode
            creditMax = creditInit * creditFactorDiff[difficulty - 1];
            Debug.Log(creditInit + "  " + difficulty + "  " + creditFactorDiff[difficulty - 1] + "  " + creditMax);
            // activeNumber is reset so that the next start uses a normal puzzle again.
            activeNumber = 0; lastCorrect = 0; creditNow = 0; creditShow = 0;
            // Clears all candidate marks of the previous game.
            ValueReset();
            fieldPosition = -1; fieldNumber = -1; selectedNumber = -1; selectedValue = -1;
            selectToggle = false;
            memoryEdit = false;
            memoryShow = false;
            selectTogg.isOn = false;
            editTogg.isOn = false;
            selectTogg.interactable = true;
            // The note toggle is enabled only if dots or numbers are set to show.
            if (!ShowDots && !ShowNumbers) { editTogg.interactable = false; }
            else { editTogg.interactable = true; }
            creditON = false;
            Credit.enabled = false;
            WinNumbers.enabled = false;
            // Copies all seven rows, including row 0, so that RestartGame can restore exactly this
            // state.
            for (int n = 0; n < 7; n++)
            {
                for (int x = 0; x < 16; x++)
                {
                    save_field[n, x] = field[n, x];
                    save_fieldPath[n, x] = fieldPath[n, x];
                    save_fieldSolution[n, x] = fieldSolution[n, x];
                }
            }
            gameStarted = true;
            // When the lost animation is queued, the board is not redrawn here.
            if (gameLostAnime == false)
            {
                Dots.UnBold(field, buttonsField1, buttonsField2, buttonsField3, buttonsField4, buttonsField5, buttonsField6, buttonsField7, buttonsSelect,
                       imagesField1, imagesField2, imagesField3, imagesField4, imagesField5, imagesField6, imagesField7, imagesSelect);
                Dots.InitNumbers(field, buttonsField1, buttonsField2, buttonsField3, buttonsField4, buttonsField5, buttonsField6, buttonsField7, buttonsSelect);
                Dots.AllSix(field, buttonsSelect); //AllSix
            }
        }
    }
    /// <summary>
    /// Restores the puzzle saved by StartGame and clears progress, credits, notes and undo history.
    /// It requires a started game, and it queues the lost animation if moves were made and the game
    /// was not won.
    /// </summary>
    private void RestartGame()
    {
        if (initAnime == false && gameWonAnime == false && gameLostAnime == false && bigAnime == false && smallAnime == false && gameStarted)
        {
            Debug.Log("Restart Game");
            hintMax = 0; hintCounter = 0;
            if (SkipIntro == false && gameWon == false && undoPointer > 0) { gameLostAnime = true; }
            gameWon = false;
            bombe.enabled = false;
            ValueReset();
            Dots.DotReset(imagesField1, imagesField2, imagesField3, imagesField4, imagesField5, imagesField6, imagesField7);
            activeWunsch = false;
            clickNumber = 0;
            undoPointer = 0;
            lastCorrect = 0; creditNow = 0; creditShow = 0;
            fieldPosition = -1; selectedNumber = -1; selectedValue = -1;
            selectToggle = false;
            memoryEdit = false;
            memoryShow = false;
            selectTogg.isOn = false;
            editTogg.isOn = false;
            creditON = false;
            Credit.enabled = false;
            WinNumbers.enabled = false;
            // Copying back fieldPath also undoes the sign changes GiveHint made.
            for (int n = 0; n < 7; n++)
            {
                for (int x = 0; x < 16; x++)
                {
                    field[n, x] = save_field[n, x];
                    fieldPath[n, x] = save_fieldPath[n, x];
                    fieldSolution[n, x] = save_fieldSolution[n, x];
                }
            }
            // The number texts are redrawn here only when SkipIntro is set.
            if (SkipIntro)
            {
                Dots.UnBold(field, buttonsField1, buttonsField2, buttonsField3, buttonsField4, buttonsField5, buttonsField6, buttonsField7, buttonsSelect,
                    imagesField1, imagesField2, imagesField3, imagesField4, imagesField5, imagesField6, imagesField7, imagesSelect);
                Dots.InitNumbers(field, buttonsField1, buttonsField2, buttonsField3, buttonsField4, buttonsField5, buttonsField6, buttonsField7, buttonsSelect);
                Dots.AllSix(field, buttonsSelect);
            }
        }
    }
    /// <summary>
    /// Runs every frame. While an animation flag is set, only that animation advances. Otherwise,
    /// during a running game it updates credits and the hint level, applies pending hint or undo
    /// clearing, reacts to toggle changes and handles the pending click; the Mechanic settings are
    /// then applied in either case.
    /// </summary>
    private void Update()
    {
        // usedColor starts as green and is replaced only inside the Mechanic branch, based on
        // contrast.
        Color contrastColor = new Color32(0, 195, 26, 255), otherColor = new Color32(255, 218, 000, 255), usedColor = contrastColor;

        // Animation erstmal, wenn irgend eine angefangen wurde

        if (initAnime || gameWonAnime || gameLostAnime || bigAnime || smallAnime)
        {
            // Picks one animation and keeps it until it ends. Later checks overwrite earlier ones,
            // so smallAnime wins over bigAnime, lost, won and init. For example, GameWon in
            // reduced mode sets both smallAnime and gameWonAnime, so the small animation plays
            // first and the win animation runs afterwards.
            if (AnimeSelection == 0)
            {
                if (SkipIntro == false && initAnime == true) { AnimeSelection = 1; }
                if (gameWonAnime == true) { AnimeSelection = 2; }
                if (SkipIntro == false && gameLostAnime == true) { AnimeSelection = 3; }
                if (SkipIntro == false && bigAnime == true) { AnimeSelection = 4; }
                if (SkipIntro == false && smallAnime == true) { AnimeSelection = 5; }
            }

            // AnimeCounter goes up by AnimeSpeed each frame. With speed 4, the threshold of 720 is
            // reached after 180 frames, about 9 seconds at 20 frames per second.
            if (initAnime == true && AnimeSelection == 1)
            {
                Motion.InitAnimation(ref curves, ref controlButtons, ref controlImages,
                    ref imagesField1, ref imagesField2, ref imagesField3, ref imagesField4, ref imagesField5, ref imagesField6, ref imagesField7, ref imagesSelect,
                    ref selectTogg, ref editTogg, ref bombe, ref Credit, ref buttonListe, ref AnimeCounter, BigNumbers,
                    ref field, ref buttonsField1, ref buttonsField2, ref buttonsField3, ref buttonsField4, ref buttonsField5, ref buttonsField6, ref buttonsField7, ref buttonsSelect,
                    tabletOffsetX, tabletOffsetY, firstStart);
                if (AnimeCounter >= 720)
                {
                    initAnime = false; AnimeCounter = 0; AnimeSelection = 0;
                    // The intro ends in the reduced layout when big numbers are set, then all ring
                    // images and dots are cleared.
                    if (BigNumbers) { Reduce(); }
                    Check.Images_Off(imagesField1, imagesField2, imagesField3, imagesField4, imagesField5, imagesField6, imagesField7, curves);
                    Dots.DotReset(imagesField1, imagesField2, imagesField3, imagesField4, imagesField5, imagesField6, imagesField7);
                }
                else { AnimeCounter = AnimeCounter + AnimeSpeed; }
            }
            // The win animation is selected even with SkipIntro set; in that case only the
            // WinNumbers effect below runs.
            if (gameWonAnime == true && AnimeSelection == 2)
            {
                if (SkipIntro == false)
                {
                    Motion.GameWonAnimation(ref controlButtons, ref controlImages,
                                ref imagesField1, ref imagesField2, ref imagesField3, ref imagesField4, ref imagesField5, ref imagesField6, ref imagesField7, ref imagesSelect,
                                ref selectTogg, ref editTogg, ref bombe, ref Credit, ref curves, ref buttonListe, ref AnimeCounter, hintLevel, ReducedMode,
                                tabletOffsetX, tabletOffsetY);
                }
                // WinNumbers becomes visible on the first frame of the animation.
                if (AnimeCounter == 0) { WinNumbers.enabled = true; }
                // With speed 4 the counter is a multiple of 4, so 4 * counter is a multiple of 10
                // only when the counter is a multiple of 20. The random number changes every fifth
                // frame, at counter 0, 20, 40 and so on.
                if ((AnimeSpeed * AnimeCounter) % 10 == 0)
                {
                    // Random number 1..16, font size 30..89, one of six colours, and a local
                    // position with both coordinates in 0..599.
                    WinNumbers.text = (zufall.Next(16) + 1).ToString();
                    WinNumbers.fontSize = zufall.Next(60) + 30;
                    switch (zufall.Next(6))
                    {
                        case 0:
                        default: WinNumbers.color = UnityEngine.Color.blue; break;
                        case 1: WinNumbers.color = UnityEngine.Color.black; break;
                        case 2: WinNumbers.color = UnityEngine.Color.red; break;
                        case 3: WinNumbers.color = UnityEngine.Color.green; break;
                        case 4: WinNumbers.color = UnityEngine.Color.magenta; break;
                        case 5: WinNumbers.color = UnityEngine.Color.cyan; break;
                    }
                    WinNumbers.transform.localPosition = new Vector2(zufall.Next(600), zufall.Next(600));
                }
                // The counter passes 329 at 332, after 83 increments of 4.
                if (AnimeCounter >= 329)
                {
                    gameWonAnime = false; AnimeCounter = 0; AnimeSelection = 0; gameWon = false;
                    WinNumbers.enabled = false;
                    firstStart = false;
                    // Unless the intro is skipped, the win animation leads straight into the intro
                    // animation.
                    if (SkipIntro == false) { initAnime = true; }
                }
                else { AnimeCounter = AnimeCounter + AnimeSpeed; }
            }
            // The lost animation runs until the counter reaches 330, that is 83 frames at speed 4,
            // and receives field so it can handle the board itself.
            if (gameLostAnime == true && AnimeSelection == 3)
            {
                Motion.GameLostAnimation(ref controlButtons, ref controlImages,
                    ref imagesField1, ref imagesField2, ref imagesField3, ref imagesField4, ref imagesField5, ref imagesField6, ref imagesField7, ref imagesSelect,
                    ref selectTogg, ref editTogg, ref bombe, ref Credit, ref curves, ref buttonListe, ref AnimeCounter, hintLevel, ReducedMode,
                    ref field, ref buttonsField1, ref buttonsField2, ref buttonsField3, ref buttonsField4, ref buttonsField5, ref buttonsField6, ref buttonsField7, ref buttonsSelect,
                    tabletOffsetX, tabletOffsetY);
                if (AnimeCounter >= 330)
                {
                    gameLostAnime = false; AnimeCounter = 0; AnimeSelection = 0;
                }
                else { AnimeCounter = AnimeCounter + AnimeSpeed; }
            }
            // Animation that switches to the reduced layout. A threshold of 90 at speed 4 takes 23
            // frames.
            if (bigAnime == true && AnimeSelection == 4)
            {
                Motion.BigAnimation(ref controlButtons, ref controlImages,
                    ref imagesField1, ref imagesField2, ref imagesField3, ref imagesField4, ref imagesField5, ref imagesField6, ref imagesField7, ref imagesSelect,
                    ref selectTogg, ref editTogg, ref bombe, ref Credit, ref curves, ref buttonListe, ref AnimeCounter, firstStart, tabletOffsetX, tabletOffsetY);
                if (AnimeCounter >= 90)
                {
                    bigAnime = false; AnimeCounter = 0; AnimeSelection = 0;
                }
                else { AnimeCounter = AnimeCounter + AnimeSpeed; }
            }
            // Animation back to the full layout, also 23 frames. At the end it shows the main
            // panel, as Expand does when SkipIntro is set.
            if (smallAnime == true && AnimeSelection == 5)
            {
                Motion.SmallAnimation(ref controlButtons, ref controlImages,
                    ref imagesField1, ref imagesField2, ref imagesField3, ref imagesField4, ref imagesField5, ref imagesField6, ref imagesField7, ref imagesSelect, gameWon,
                    ref selectTogg, ref editTogg, ref bombe, ref Credit, ref curves, ref buttonListe, ref AnimeCounter,
                    tabletOffsetX, tabletOffsetY);
                if (AnimeCounter >= 90)
                {
                    EnableMain(); AnimeCounter = 0;
                    smallAnime = false; AnimeSelection = 0;
                }
                else { AnimeCounter = AnimeCounter + AnimeSpeed; }
            }
        }
        else
        {
            // The board is active only between StartGame and GameWon.
            if (gameStarted && gameWon == false)
            {
                // Anzeige Credit
                if (creditON)
                {
                    // creditShow moves one unit every second frame toward creditNow. For example,
                    // with the timer at 2 it counts down to 1, then to 0, and then the step
                    // happens and the timer is set back to 2.
                    if (creditTimer > 0) { creditTimer--; }
                    if (creditTimer == 0)
                    {
                        if (creditNow > creditShow) { creditShow++; creditTimer = 2; }
                        if (creditNow < creditShow) { creditShow--; creditTimer = 2; }
                    }
                    // Within 300 of creditMax the display jumps straight to the real value.
                    if (Math.Abs(creditMax - creditNow) < 300) { creditShow = creditNow; }
                    // Shows both values as four digits, for example "Credits: 0042/2800".
                    Credit.text = String.Format("Credits: {0:0000}/{1:0000}", creditShow, creditMax);
                    if (CreditVisible)
                    {
                        Credit.enabled = true;
                    }
                    else { Credit.enabled = false; }
                }
                else { Credit.enabled = false; }
                // Überprüfung auf Änderung des Hilfeniveaus
                hintLevel = (int)controlSliders[1].value;
                // Runs only when the hint slider has moved since the last frame.
                if (hintLevel != hintLevel_old)
                {
                    // If moves were made and the level rises above hintMax, the begun game is
                    // moved from the old bucket to the new one. hintMax still holds the old
                    // maximum here because it is updated after this block. For example, moves made
                    // at level 0 and then a switch to 2 give stat[d,0,1]-- and stat[d,2,1]++.
                    if (undoPointer > 0 && hintLevel > hintMax)
                    {
                        if (stat[difficultyStart - 1, hintMax, 1] > 0) { stat[difficultyStart - 1, hintMax, 1]--; }
                        stat[difficultyStart - 1, hintLevel, 1]++;
                    }
                    // From level 2 up, the note toggle is shown and memoryShow is set, so the
                    // block further below draws the candidate marks; below level 2 it is hidden
                    // and the marks are cleared.
                    if (hintLevel >= 2)
                    {
                        memoryShow = true;
                        editTogg.GetComponentInChildren<Text>().enabled = true;
                        editTogg.GetComponentsInChildren<Image>()[0].enabled = true;
                        memoryEdit = true;
                        editTogg.isOn = false;
                        editTogg.interactable = true;
                        memoryShow = true;
                    }
                    else
                    {
                        memoryShow = false;
                        editTogg.GetComponentInChildren<Text>().enabled = false;
                        editTogg.GetComponentsInChildren<Image>()[0].enabled = false;
                        memoryEdit = false;
                        editTogg.isOn = false;
                        memoryShow = false;
                    }
                    hintLevel_old = hintLevel;
                    // Re-evaluates the bomb for the new level. With hints at 0 it is hidden even
                    // if the board has a status of 0.
                    int solutionStatus = Check.Sucube_test_solution(field, fieldSolution);
                    if (hintLevel > 0 && solutionStatus == 0) { bombe.enabled = true; }
                    else { bombe.enabled = false; }
                }
                // Starten der Hinweismethode
                hintMax = Math.Max(hintMax, hintLevel);
                // The hint button is shown only above level 2, on the reduced panel or on the
                // playing field depending on ReducedMode.
                if (hintLevel <= 2)
                {
                    if (ReducedMode) { controlButtons[controlHintPointer].gameObject.SetActive(false); }
                    else { buttonListe[HintButtonPointer].gameObject.SetActive(false); }
                }
                else
                {
                    if (ReducedMode) { controlButtons[controlHintPointer].gameObject.SetActive(true); }
                    else { buttonListe[HintButtonPointer].gameObject.SetActive(true); }
                }
                // A pending click (fieldNumber >= 0) removes the hint shown by GiveHint. The
                // hinted cell is empty by construction, so its text is set back to empty and blue.
                if (fieldNumber >= 0 && hintActive == true)
                {
                    hintActive = false;
                    if (hintField == 1)
                    {
                        buttonsField1[hintPosition].text = string.Empty;
                        buttonsField1[hintPosition].color = UnityEngine.Color.blue;
                    }
                    if (hintField == 2)
                    {
                        buttonsField2[hintPosition].text = string.Empty;
                        buttonsField2[hintPosition].color = UnityEngine.Color.blue;
                    }
                    if (hintField == 3)
                    {
                        buttonsField3[hintPosition].text = string.Empty;
                        buttonsField3[hintPosition].color = UnityEngine.Color.blue;
                    }
                    if (hintField == 4)
                    {
                        buttonsField4[hintPosition].text = string.Empty;
                        buttonsField4[hintPosition].color = UnityEngine.Color.blue;
                        // Fields 4 and 7 share their cells, so position p in field 4 is also
                        // position 15 - p in field 7.
                        buttonsField7[15 - hintPosition].text = string.Empty;
                        buttonsField7[15 - hintPosition].color = UnityEngine.Color.blue;
                    }
                    if (hintField == 5)
                    {
                        buttonsField5[hintPosition].text = string.Empty;
                        buttonsField5[hintPosition].color = UnityEngine.Color.blue;
                    }
                    if (hintField == 6)
                    {
                        buttonsField6[hintPosition].text = string.Empty;
                        buttonsField6[hintPosition].color = UnityEngine.Color.blue;
                    }
                }
                // Clears the cell recorded at undoPointer, which Undo has already decremented. For
                // example, after moves at (1,3) and (7,2) the pointer is 2; Undo makes it 1, and
                // this block empties field 7 position 2, field 4 position 13 and field[4,13].
                if (undoActive == true)
                {
                    undoActive = false;
                    // Undo empties the cell to 0 instead of restoring an earlier value; repeated
                    // edits to the same cell share one record.
                    if (undoField[undoPointer] == 1)
                    {
                        buttonsField1[undoPosition[undoPointer]].text = string.Empty;
                        imagesField1[19 + 33 * undoPosition[undoPointer]].color = UnityEngine.Color.white;
                    }
                    if (undoField[undoPointer] == 2)
                    {
                        buttonsField2[undoPosition[undoPointer]].text = string.Empty;
                        imagesField2[19 + 33 * undoPosition[undoPointer]].color = UnityEngine.Color.white;
                    }
                    if (undoField[undoPointer] == 3)
                    {
                        buttonsField3[undoPosition[undoPointer]].text = string.Empty;
                        imagesField3[19 + 33 * undoPosition[undoPointer]].color = UnityEngine.Color.white;
                    }
                    if (undoField[undoPointer] == 4)
                    {
                        buttonsField4[undoPosition[undoPointer]].text = string.Empty;
                        imagesField4[19 + 33 * undoPosition[undoPointer]].color = UnityEngine.Color.white;
                        buttonsField7[15 - undoPosition[undoPointer]].text = string.Empty;
                        imagesField7[19 + 33 * (15 - undoPosition[undoPointer])].color = UnityEngine.Color.white;
                    }
                    if (undoField[undoPointer] == 5)
                    {
                        buttonsField5[undoPosition[undoPointer]].text = string.Empty;
                        imagesField5[19 + 33 * undoPosition[undoPointer]].color = UnityEngine.Color.white;
                    }
                    if (undoField[undoPointer] == 6)
                    {
                        buttonsField6[undoPosition[undoPointer]].text = string.Empty;
                        imagesField6[19 + 33 * undoPosition[undoPointer]].color = UnityEngine.Color.white;
                    }
                    if (undoField[undoPointer] == 7)
                    {
                        buttonsField7[undoPosition[undoPointer]].text = string.Empty;
                        imagesField7[19 + 33 * undoPosition[undoPointer]].color = UnityEngine.Color.white;
                        buttonsField4[15 - undoPosition[undoPointer]].text = string.Empty;
                        imagesField4[19 + 33 * (15 - undoPosition[undoPointer])].color = UnityEngine.Color.white;
                    }
                    // A field-7 record is stored in row 4 at the mirrored position.
                    if (undoField[undoPointer] < 7) { field[undoField[undoPointer], undoPosition[undoPointer]] = 0; }
                    else { field[4, 15 - undoPosition[undoPointer]] = 0; }
                    undoField[undoPointer] = 0;
                    undoPosition[undoPointer] = 0;
                    int solutionStatus = Check.Sucube_test_solution(field, fieldSolution);
                    if (hintLevel > 0 && solutionStatus == 0) { bombe.enabled = true; }
                    else { bombe.enabled = false; }
                    // After the board changes, the bomb and the selection row are recomputed.
                    Dots.AllSix(field, buttonsSelect);
                }

                // Runs once when view/change is switched on. It clears the highlights and the
                // pending selection and draws the selection frames in reverse.
                if (selectTogg.isOn && selectToggle == false)
                {
                    Dots.UnBold(field, buttonsField1, buttonsField2, buttonsField3, buttonsField4, buttonsField5, buttonsField6, buttonsField7, buttonsSelect,
                           imagesField1, imagesField2, imagesField3, imagesField4, imagesField5, imagesField6, imagesField7, imagesSelect);
                    selectToggle = true;
                    Check.Select_Reverse(imagesSelect);
                    fieldPosition = -1; selectedNumber = -1; selectedValue = -1;
                }
                // The matching switch-off edge hides the selection frames again.
                if (selectTogg.isOn == false && selectToggle == true)
                {
                    Dots.UnBold(field, buttonsField1, buttonsField2, buttonsField3, buttonsField4, buttonsField5, buttonsField6, buttonsField7, buttonsSelect,
                           imagesField1, imagesField2, imagesField3, imagesField4, imagesField5, imagesField6, imagesField7, imagesSelect);
                    selectToggle = false;
                    Check.Select_Off(imagesSelect);
                    fieldPosition = -1; selectedNumber = -1; selectedValue = -1;
                }
                // While the Mechanic screen is open, the note and dot handling is left to the
                // Mechanic block below.
                if (MechanicMode == false)
                {
                    // Runs when note mode is switched on. The marks are drawn, and a number that
                    // was highlighted becomes the active candidate: number 5 gives candidate index
                    // 4. In cell-first mode the selection is dropped instead.
                    if (editTogg.isOn == true && memoryEdit == false)
                    {
                        memoryEdit = true; memoryShow = true;
                        Dots.DotSet(value, ShowDots, ShowNumbers, imagesField1, imagesField2, imagesField3, imagesField4, imagesField5, imagesField6, imagesField7);
                        selectedValue = selectedNumber - 1;
                        if (!selectToggle)
                        {
                            Dots.UnBold(field, buttonsField1, buttonsField2, buttonsField3, buttonsField4, buttonsField5, buttonsField6, buttonsField7, buttonsSelect,
                               imagesField1, imagesField2, imagesField3, imagesField4, imagesField5, imagesField6, imagesField7, imagesSelect);
                            fieldPosition = -1; selectedNumber = -1; selectedValue = -1;
                        }
                    }
                    // Runs when note mode is switched off. In cell-first mode the highlights and
                    // the selection are cleared; the candidate marks stay visible while memoryShow
                    // is on.
                    if (editTogg.isOn == false && memoryEdit == true)
                    {
                        memoryEdit = false;
                        if (!selectToggle)
                        {
                            Dots.UnBold(field, buttonsField1, buttonsField2, buttonsField3, buttonsField4, buttonsField5, buttonsField6, buttonsField7, buttonsSelect,
                               imagesField1, imagesField2, imagesField3, imagesField4, imagesField5, imagesField6, imagesField7, imagesSelect);
                            fieldPosition = -1; selectedNumber = -1; selectedValue = -1;
                        }
                    }

                    // memoryShow_old follows memoryShow, so the marks are drawn or removed once
                    // per change instead of every frame.
                    if (memoryShow == true && memoryShow_old == false)
                    {
                        memoryShow_old = true;
                        Dots.DotSet(value, ShowDots, ShowNumbers, imagesField1, imagesField2, imagesField3, imagesField4, imagesField5, imagesField6, imagesField7);
                    }
                    if (memoryShow == false && memoryShow_old == true)
                    {
                        memoryShow_old = false;
                        Dots.DotReset(imagesField1, imagesField2, imagesField3, imagesField4, imagesField5, imagesField6, imagesField7);
                    }
                }

                // fieldNumber 0 means the selection row was clicked, 1..7 means a board field, and
                // -1 means no click is pending. Each branch sets it back to -1 so a click is
                // handled only once.
                if (fieldNumber == 0)
                {
                    if (activeWunsch)
                    {
                        // While a wish number is being entered, positions 0..9 add one digit:
                        // position p gives p+1 and position 9 gives 0. For example, clicks on 1, 0
                        // and 9 give 2, 21 and then 210. Positions 10..15 are ignored.
                        if (fieldPosition < 10)
                        {
                            int tempNumber = fieldPosition + 1;
                            if (fieldPosition == 9) tempNumber = 0;
                            if (clickNumber == 0) { clickNumber = tempNumber; }
                            else { clickNumber = clickNumber * 10 + tempNumber; }
                        }
                        controlText[debugTextPointer].text = clickNumber.ToString();
                        fieldNumber = -1;
                    }
                    else
                    {
                        // A normal click on the selection row picks a number, then Dots.AllSix
                        // refreshes that row.
                        SelectNumber(selectTogg.isOn); Dots.AllSix(field, buttonsSelect);
                        fieldNumber = -1; clickNumber = 0; activeNumber = 0;
                    }
                }  // SELECTFELD
                else if (fieldNumber > 0)
                {
                    // A board click goes to SetNumber, which either writes, marks or only selects,
                    // depending on the two toggles.
                    SetNumber(selectTogg.isOn); Dots.AllSix(field, buttonsSelect);
                    fieldNumber = -1; clickNumber = 0; activeNumber = 0;
                } // TABLEAU
                // In note mode the marks are redrawn every frame so each toggle in value appears
                // at once.
                if (memoryEdit) { Dots.DotSet(value, ShowDots, ShowNumbers, imagesField1, imagesField2, imagesField3, imagesField4, imagesField5, imagesField6, imagesField7); }
            }// Spielende
            else
            {
                // Outside a running game, the selection frames only follow the view/change toggle.
                if (selectTogg.isOn) { Check.Select_Reverse(imagesSelect); }
                else { Check.Select_Off(imagesSelect); }
            }
            // On entering Mechanic mode the note state is saved and the note toggle is shown, so
            // the dot and number settings can be previewed on the board.
            if (MechanicMode == true && MechanicModeOld == false)
            {
                memoryEditOld = memoryEdit;
                editToggIsOld = editTogg.isOn;
                editTogg.GetComponentInChildren<Text>().enabled = true;
                editTogg.GetComponentsInChildren<Image>()[0].enabled = true;
                ShowDots = controlToggles[3].isOn;
                ShowNumbers = controlToggles[4].isOn;
                if (!ShowDots && !ShowNumbers)
                {
                    editTogg.isOn = false;
                    editTogg.interactable = true;
                    // Without dots or numbers, note mode is forced off and the toggle is locked.
                    editTogg.interactable = false; // nur Lampen ohne Zahlen  erzwungen
                    Debug.Log("Mechanic  nicht interactable");
                    Dots.DotReset(imagesField1, imagesField2, imagesField3, imagesField4, imagesField5, imagesField6, imagesField7);
                }
                else
                {
                    editTogg.isOn = false;
                    editTogg.interactable = true;
                    Dots.DotReset(imagesField1, imagesField2, imagesField3, imagesField4, imagesField5, imagesField6, imagesField7);
                    Dots.DotSet(value, ShowDots, ShowNumbers, imagesField1, imagesField2, imagesField3, imagesField4, imagesField5, imagesField6, imagesField7);
                }
            }
            // On leaving Mechanic mode the saved note state returns; the toggle is hidden again if
            // the hint level is below 2.
            if (MechanicMode == false && MechanicModeOld == true)
            {
                memoryEdit = memoryEditOld;
                editTogg.isOn = editToggIsOld;
                if (hintLevel < 2)
                {
                    editTogg.GetComponentInChildren<Text>().enabled = false;
                    editTogg.GetComponentsInChildren<Image>()[0].enabled = false;
                }
            }
            MechanicModeOld = MechanicMode;
            // While the Mechanic screen is open, every frame copies the toggles into the settings.
            // They reach the file through StatisticSave in MechanicBack.
            if (MechanicMode == true)
            {
                SkipIntro = controlToggles[0].isOn;
                // Radio behaviour for toggles 1 and 2: turning one on switches BigNumbers, turns
                // the other off and locks the selected one.
                if (controlToggles[1].isOn == true && BigNumbers == true)
                {
                    BigNumbers = false;
                    controlToggles[1].isOn = true;
                    controlToggles[2].isOn = false;
                    controlToggles[1].interactable = false;
                    controlToggles[2].interactable = true;
                }
                if (controlToggles[2].isOn == true && BigNumbers == false)
                {
                    BigNumbers = true;
                    controlToggles[1].isOn = false;
                    controlToggles[2].isOn = true;
                    controlToggles[1].interactable = true;
                    controlToggles[2].interactable = false;
                }
                ShowDots = controlToggles[3].isOn;
                ShowNumbers = controlToggles[4].isOn;
                CreditVisible = controlToggles[5].isOn;
                contrast = !controlToggles[6].isOn;
                Credit.enabled = CreditVisible;
                // When contrast is true, the yellow colour is used; otherwise green is used.
                if (contrast == true) { usedColor = otherColor; }
                else { usedColor = contrastColor; }
                for (int n = 1; n < 9; n++)
                {
                    imagesField1[n].color = usedColor;
                    imagesField2[n].color = usedColor;
                    imagesField3[n].color = usedColor;
                    imagesField4[n].color = usedColor;
                    imagesField5[n].color = usedColor;
                    imagesField6[n].color = usedColor;
                    imagesField7[n].color = usedColor;
                    imagesSelect[n].color = usedColor;
                }
                // curves n and n+16 are two colour variants of the same curve. Where exactly one
                // of them is lit, the lit one is switched to match the contrast setting; pairs
                // that are both off stay off.
                for (int n = 1; n < 17; n++)
                {
                    if (curves[n].enabled != curves[n + 16].enabled)
                    {
                        curves[n].enabled = !contrast;
                        curves[n + 16].enabled = contrast;
                    }
                }
                // Dots are redrawn from value with the new settings, or removed and locked when
                // neither dots nor numbers are to be shown.
                if (!ShowDots && !ShowNumbers)
                {
                    editTogg.isOn = false;
                    editTogg.interactable = false; // nur Lampen ohne Zahlen  erzwungen
                    Dots.DotReset(imagesField1, imagesField2, imagesField3, imagesField4, imagesField5, imagesField6, imagesField7);
                }
                else
                {
                    editTogg.interactable = true;
                    Dots.DotReset(imagesField1, imagesField2, imagesField3, imagesField4, imagesField5, imagesField6, imagesField7);
                    Dots.DotSet(value, ShowDots, ShowNumbers, imagesField1, imagesField2, imagesField3, imagesField4, imagesField5, imagesField6, imagesField7);
                }
            }
            // After the first game start, the note toggle's availability follows the dot and
            // number settings every frame.
            if (firstStart == false)
            {
                if (!ShowDots && !ShowNumbers) { editTogg.isOn = false; editTogg.interactable = false; }
                else { editTogg.interactable = true; }
            }
        }
    }
    /// <summary>
    /// Handles a click on the selection row. Without note mode, in cell-first mode it writes the
    /// number into the chosen cell, updates credits, undo and statistics, and checks for a win; in
    /// number-first mode it highlights every cell with that number. With note mode it flips one
    /// candidate or highlights cells in the same way.
    /// </summary>
    public void SelectNumber(bool select_first)
    {
        Color otherColor = new Color32(255, 218, 000, 255);
        if (memoryEdit == false)
        {
            // Selection position p stands for number p+1.
            selectedNumber = fieldPosition + 1;
            if (select_first == false)
            {
                // Nothing happens if the chosen cell's fieldSolution entry is negative, or if no
                // cell has been chosen.
                if (selectedField == 7 && fieldSolution[4, 15 - selectedPosition] < 0) return;
                if (selectedPosition < 0) return;
                if (selectedField > 0 && selectedField < 7 && fieldSolution[selectedField, selectedPosition] < 0)
                {
                    return;
                }
                {
                    // Rows 1..6 are written directly. Writing field 4 also updates the mirrored
                    // text in field 7, and field 7 writes into row 4 at 15 - p.
                    if (selectedField < 7)
                    {
                        field[selectedField, selectedPosition] = selectedNumber;
                        String temp = field[selectedField, selectedPosition].ToString();
                        if (selectedField == 1)
                        {
                            buttonsField1[selectedPosition].text = temp;
                            buttonsField1[selectedPosition].color = UnityEngine.Color.blue;
                        }
                        if (selectedField == 2)
                        {
                            buttonsField2[selectedPosition].text = temp;
                            buttonsField2[selectedPosition].color = UnityEngine.Color.blue;
                        }
                        if (selectedField == 3)
                        {
                            buttonsField3[selectedPosition].text = temp;
                            buttonsField3[selectedPosition].color = UnityEngine.Color.blue;
                        }
                        if (selectedField == 4)
                        {
                            buttonsField4[selectedPosition].text = temp;
                            buttonsField4[selectedPosition].color = UnityEngine.Color.blue;
                            buttonsField7[15 - selectedPosition].text = temp;
                            buttonsField7[15 - selectedPosition].color = UnityEngine.Color.blue;
                        }
                        if (selectedField == 5)
                        {
                            buttonsField5[selectedPosition].text = temp;
                            buttonsField5[selectedPosition].color = UnityEngine.Color.blue;
                        }
                        if (selectedField == 6)
                        {
                            buttonsField6[selectedPosition].text = temp;
                            buttonsField6[selectedPosition].color = UnityEngine.Color.blue;
                        }
                    }
                    else
                    if (selectedField == 7)
                    {
                        field[4, 15 - selectedPosition] = selectedNumber;
                        buttonsField7[selectedPosition].text = selectedNumber.ToString();
                        buttonsField7[selectedPosition].color = UnityEngine.Color.blue;
                        buttonsField4[15 - selectedPosition].text = selectedNumber.ToString();
                        buttonsField4[15 - selectedPosition].color = UnityEngine.Color.blue;
                    }
                    // A status of 0 from Sucube_test_solution with hints on shows the bomb and
                    // costs one difficulty factor, for example 50 at difficulty 1, without going
                    // below 0.
                    int solutionStatus = Check.Sucube_test_solution(field, fieldSolution);
                    if (hintLevel > 0 && solutionStatus == 0)
                    {
                        bombe.enabled = true;
                        creditNow = Math.Max(0, creditNow - creditFactorDiff[difficulty - 1]);
                        hintCounter++;
                        Debug.Log(hintCounter);
                    }
                    // Otherwise NewCredit adds credit; the credit code below runs only for a board
                    // field.
                    if (hintLevel == 0 || solutionStatus > 0)
                    {
                        bombe.enabled = false;
                        if (selectedField > 0)
                        {

                            Initialisieren.NewCredit(ref lastCorrect, ref creditNow, creditFactorDiff[difficulty - 1], field, fieldSolution);
                            // If the display is already close to the new value, the count-up waits
                            // 400 frames; close to creditMax it waits only 20.
                            if (Math.Abs(creditNow - creditShow) < 200) { creditTimer = 400; }
                            if (Math.Abs(creditMax - creditNow) < 300) { creditTimer = 20; }
                        }
                        Debug.Log("SelectNumber");
                    }
                    // A move is recorded only if it targets a different cell than the last record.
                    // The pointer stops at undoMax-1 = 199, so later moves overwrite slot 199.
                    if (undoPointer >= 0 && undoPointer < undoMax)
                    {
                        if (undoPointer > 0)
                        {
                            Debug.Log("SelectNumber   " + undoPointer + undoField[undoPointer - 1] + selectedField + undoPosition[undoPointer - 1] + selectedPosition);
                            if (undoField[undoPointer - 1] != selectedField || undoPosition[undoPointer - 1] != selectedPosition) // Undo möglich
                            {
                                undoField[undoPointer] = selectedField;
                                undoPosition[undoPointer] = selectedPosition;
                                if (undoPointer < undoMax - 1) { undoPointer++; }
                                Debug.Log("++ 3 " + undoPointer);
                            }
                        }
                        else
                        {
                            undoField[undoPointer] = selectedField;
                            undoPosition[undoPointer] = selectedPosition;
                            if (undoPointer < undoMax - 1) { undoPointer++; }
                            Debug.Log("++ 4 " + undoPointer);
                        }
                        // The win check comes before the first-move code, so a move that finishes
                        // the board is not also counted as a begun game.
                        if (Check.Sucube_finished(field)) { GameWon(); } // Letzte Richtigstellung als letztes Auslösen checkt
                        // The first recorded move starts the game officially: it fixes
                        // difficultyStart, starts the clock, turns on the credit display, counts
                        // the game as begun under hintMax and saves. Undo reverses the count if
                        // the history returns to 0.
                        if (undoPointer == 1 && gameWon == false)
                        {
                            difficultyStart = difficulty;
                            startTime = (int)(Time.time);
                            creditON = true;
                            stat[difficultyStart - 1, hintMax, 1]++;
                            Initialisieren.StatisticSave(statisticFile, ref stat, ref SkipIntro, ref BigNumbers, ref ShowDots, ref ShowNumbers, ref CreditVisible, ref StatisticVersion, ref contrast);
                        }
                    }
                    // Refreshes the ring coordinates of the written cell; unlike SetNumber, no
                    // images are drawn here.
                    Check.GetCoord(selectedField, selectedPosition, ref ringDirection, ref ringNumber);
                }
            }
            else
            {
                // Number-first mode: all highlights are cleared, then every cell holding the
                // number is made bold at size 34 with a yellow frame, mirrored for fields 4 and 7,
                // and the chosen number is marked in the selection row.
                Dots.UnBold(field, buttonsField1, buttonsField2, buttonsField3, buttonsField4, buttonsField5, buttonsField6, buttonsField7, buttonsSelect,
                       imagesField1, imagesField2, imagesField3, imagesField4, imagesField5, imagesField6, imagesField7, imagesSelect);
                for (int n = 0; n < 16; n++)
                {
                    // Zu untersuchende Felder anzeigen
                    if (field[1, n] == selectedNumber) { buttonsField1[n].fontStyle = FontStyle.Bold; buttonsField1[n].fontSize = 34; imagesField1[19 + 33 * (n)].color = otherColor; }
                    if (field[2, n] == selectedNumber) { buttonsField2[n].fontStyle = FontStyle.Bold; buttonsField2[n].fontSize = 34; imagesField2[19 + 33 * (n)].color = otherColor; }
                    if (field[3, n] == selectedNumber) { buttonsField3[n].fontStyle = FontStyle.Bold; buttonsField3[n].fontSize = 34; imagesField3[19 + 33 * (n)].color = otherColor; }
                    if (field[4, n] == selectedNumber)
                    {
                        buttonsField4[n].fontStyle = FontStyle.Bold; buttonsField4[n].fontSize = 34; imagesField4[19 + 33 * (n)].color = otherColor;
                        buttonsField7[15 - n].fontStyle = FontStyle.Bold; buttonsField7[15 - n].fontSize = 34; imagesField7[19 + 33 * (15 - n)].color = otherColor;
                    }
                    if (field[5, n] == selectedNumber) { buttonsField5[n].fontStyle = FontStyle.Bold; buttonsField5[n].fontSize = 34; imagesField5[19 + 33 * (n)].color = otherColor; }
                    if (field[6, n] == selectedNumber) { buttonsField6[n].fontStyle = FontStyle.Bold; buttonsField6[n].fontSize = 34; imagesField6[19 + 33 * (n)].color = otherColor; }
                    // Gewählte Zahl anzeigen
                    if (selectedNumber == n + 1) { buttonsSelect[n].fontStyle = FontStyle.Bold; buttonsSelect[n].fontSize = 34; buttonsSelect[n].color = UnityEngine.Color.blue; imagesSelect[19 + n].color = otherColor; }
                }
            }
        }
        else
        { // Anzeigen der Zweitbelegung von Tafeleinträgen
            // In note mode the selection position is used directly as the candidate index 0..15.
            selectedValue = fieldPosition; // Für jede Zahl gibt es im Feld einen Knopf
            if (select_first == false)
            {
                if (selectedField == 7 && fieldSolution[4, 15 - selectedPosition] < 0) return;
                if (selectedPosition < 0) return;
                if (selectedField > 0 && selectedField < 7 && fieldSolution[selectedField, selectedPosition] < 0)
                {
                    return;
                }// Loesung-Check
                if (selectedField < 7)
                {
                    // Flips the candidate in the chosen cell; field 7 uses row 4 at the mirrored
                    // position.
                    value[selectedField, selectedPosition, selectedValue] = !value[selectedField, selectedPosition, selectedValue];
                }
                else
                { value[4, 15 - selectedPosition, selectedValue] = !value[4, 15 - selectedPosition, selectedValue]; }
            }
            else
            {
                // Highlights the cells with that number, the same way as in normal mode, and also
                // stores the number in selectedNumber.
                Dots.UnBold(field, buttonsField1, buttonsField2, buttonsField3, buttonsField4, buttonsField5, buttonsField6, buttonsField7, buttonsSelect,
                       imagesField1, imagesField2, imagesField3, imagesField4, imagesField5, imagesField6, imagesField7, imagesSelect);
                selectedNumber = fieldPosition + 1;
                for (int n = 0; n < 16; n++)
                {
                    // Zu untersuchende Felder anzeigen
                    if (field[1, n] == selectedNumber) { buttonsField1[n].fontStyle = FontStyle.Bold; buttonsField1[n].fontSize = 34; imagesField1[19 + 33 * (n)].color = otherColor; }
                    if (field[2, n] == selectedNumber) { buttonsField2[n].fontStyle = FontStyle.Bold; buttonsField2[n].fontSize = 34; imagesField2[19 + 33 * (n)].color = otherColor; }
                    if (field[3, n] == selectedNumber) { buttonsField3[n].fontStyle = FontStyle.Bold; buttonsField3[n].fontSize = 34; imagesField3[19 + 33 * (n)].color = otherColor; }
                    if (field[4, n] == selectedNumber)
                    {
                        buttonsField4[n].fontStyle = FontStyle.Bold; buttonsField4[n].fontSize = 34; imagesField4[19 + 33 * (n)].color = otherColor;
                        buttonsField7[15 - n].fontStyle = FontStyle.Bold; buttonsField7[15 - n].fontSize = 34; imagesField7[19 + 33 * (15 - n)].color = otherColor;
                    }
                    if (field[5, n] == selectedNumber) { buttonsField5[n].fontStyle = FontStyle.Bold; buttonsField5[n].fontSize = 34; imagesField5[19 + 33 * (n)].color = otherColor; }
                    if (field[6, n] == selectedNumber) { buttonsField6[n].fontStyle = FontStyle.Bold; buttonsField6[n].fontSize = 34; imagesField6[19 + 33 * (n)].color = otherColor; }
                    // Gewählte Zahl anzeigen
                    if (selectedNumber == n + 1) { buttonsSelect[n].fontStyle = FontStyle.Bold; buttonsSelect[n].fontSize = 34; buttonsSelect[n].color = UnityEngine.Color.blue; imagesSelect[19 + n].color = otherColor; }
                }
            }
        }
    }
    /// <summary>
    /// Handles a click on a board cell in field 1..7. Cells whose fieldSolution entry is negative
    /// are ignored. In number-first mode a number is written only on the second identical click; in
    /// cell-first mode the cell is only selected and its rings are shown. In note mode a candidate
    /// flip replaces the write.
    /// </summary>
    public void SetNumber(bool select_first)
    {
        Color otherColor = new Color32(255, 218, 000, 255);
        if (fieldNumber == 7 && fieldSolution[4, 15 - fieldPosition] < 0) return;
        if (fieldPosition < 0) return;
        if (fieldNumber > 0 && fieldNumber < 7 && fieldSolution[fieldNumber, fieldPosition] < 0)
        {
            return;
        }// Loesung-Check
        if (memoryEdit == false)
        {
            // Number-first mode needs a number picked from the selection row before a board click
            // does anything.
            if (select_first == true)
            {
                if (selectedNumber > 0)
                {
                    // The first click, or a click on a different cell or with a different number,
                    // only arms the write. The same click repeated then commits it and disarms.
                    if (activeSecondTime == false || (activeSecondTime && (activefieldNumber != fieldNumber || activefieldPosition != fieldPosition || activeselectedNumber != selectedNumber)))
                    {
                        activefieldNumber = fieldNumber; activefieldPosition = fieldPosition; activeselectedNumber = selectedNumber;
                        activeSecondTime = true;
                    }
                    else
                    {
                        activefieldNumber = -1; activefieldPosition = -1; activeselectedNumber = -1; activeSecondTime = false;
                        if (fieldNumber < 7)
                        {
                            field[fieldNumber, fieldPosition] = selectedNumber;
                            String temp = field[fieldNumber, fieldPosition].ToString();
                            if (fieldNumber == 1) { buttonsField1[fieldPosition].text = temp; buttonsField1[fieldPosition].fontStyle = FontStyle.Bold; buttonsField1[fieldPosition].color = UnityEngine.Color.blue; buttonsField1[fieldPosition].fontSize = 34; imagesField1[19 + 33 * (fieldPosition)].color = otherColor; }
                            if (fieldNumber == 2) { buttonsField2[fieldPosition].text = temp; buttonsField2[fieldPosition].fontStyle = FontStyle.Bold; buttonsField2[fieldPosition].color = UnityEngine.Color.blue; buttonsField2[fieldPosition].fontSize = 34; imagesField2[19 + 33 * (fieldPosition)].color = otherColor; }
                            if (fieldNumber == 3) { buttonsField3[fieldPosition].text = temp; buttonsField3[fieldPosition].fontStyle = FontStyle.Bold; buttonsField3[fieldPosition].color = UnityEngine.Color.blue; buttonsField3[fieldPosition].fontSize = 34; imagesField3[19 + 33 * (fieldPosition)].color = otherColor; }
                            if (fieldNumber == 4)
                            {
                                buttonsField4[fieldPosition].text = temp; buttonsField4[fieldPosition].fontStyle = FontStyle.Bold; buttonsField4[fieldPosition].color = UnityEngine.Color.blue; buttonsField4[fieldPosition].fontSize = 34;
                                imagesField4[19 + 33 * (fieldPosition)].color = otherColor;
                                buttonsField7[15 - fieldPosition].text = temp; buttonsField7[15 - fieldPosition].fontStyle = FontStyle.Bold; buttonsField7[15 - fieldPosition].color = UnityEngine.Color.blue; buttonsField7[15 - fieldPosition].fontSize = 34;
                                imagesField7[19 + 33 * (15 - fieldPosition)].color = otherColor;
                            }
                            if (fieldNumber == 5) { buttonsField5[fieldPosition].text = temp; buttonsField5[fieldPosition].fontStyle = FontStyle.Bold; buttonsField5[fieldPosition].color = UnityEngine.Color.blue; buttonsField5[fieldPosition].fontSize = 34; imagesField5[19 + 33 * (fieldPosition)].color = otherColor; }
                            if (fieldNumber == 6) { buttonsField6[fieldPosition].text = temp; buttonsField6[fieldPosition].fontStyle = FontStyle.Bold; buttonsField6[fieldPosition].color = UnityEngine.Color.blue; buttonsField6[fieldPosition].fontSize = 34; imagesField6[19 + 33 * (fieldPosition)].color = otherColor; }
                        }
                        else
                    if (fieldNumber == 7)
                        {
                            // Field 7 has no row of its own, so the value goes to row 4 at 15 - p,
                            // and both texts and frames are made bold.
                            field[4, 15 - fieldPosition] = selectedNumber;
                            buttonsField7[fieldPosition].text = selectedNumber.ToString(); buttonsField7[fieldPosition].fontStyle = FontStyle.Bold; buttonsField7[fieldPosition].color = UnityEngine.Color.blue;
                            imagesField7[19 + 33 * (fieldPosition)].color = otherColor;
                            buttonsField4[15 - fieldPosition].text = selectedNumber.ToString(); buttonsField4[15 - fieldPosition].fontStyle = FontStyle.Bold; buttonsField4[15 - fieldPosition].color = UnityEngine.Color.blue;
                            imagesField4[19 + 33 * (15 - fieldPosition)].color = otherColor;
                        }
                        // The credit and bomb logic is the same as in SelectNumber, except that
                        // credit is also added for cells in field 7.
                        int solutionStatus = Check.Sucube_test_solution(field, fieldSolution);
                        if (hintLevel > 0 && solutionStatus == 0)
                        {
                            bombe.enabled = true;
                            hintCounter++;
                            creditNow = Math.Max(0, creditNow - creditFactorDiff[difficulty - 1]);
                            Debug.Log(hintCounter);
                        }
                        if (hintLevel == 0 || solutionStatus > 0)
                        {
                            bombe.enabled = false;
                            Initialisieren.NewCredit(ref lastCorrect, ref creditNow, creditFactorDiff[difficulty - 1], field, fieldSolution);
                            if (Math.Abs(creditNow - creditShow) < 200) { creditTimer = 400; }
                            if (Math.Abs(creditMax - creditNow) < 300) { creditTimer = 20; }

                        }
                        // The committed cell also becomes the chosen cell, so undo records and the
                        // dedup check in SelectNumber compare with it.
                        selectedField = fieldNumber;
                        selectedPosition = fieldPosition;
                        // Same undo recording, win check and first-move bookkeeping as in
                        // SelectNumber.
                        if (undoPointer >= 0 && undoPointer < undoMax)
                        {
                            if (undoPointer > 0)
                            {
                                Debug.Log("SetNumber  " + undoPointer + undoField[undoPointer - 1] + selectedField + undoPosition[undoPointer - 1] + selectedPosition);
                                if (undoField[undoPointer - 1] != selectedField || undoPosition[undoPointer - 1] != selectedPosition) // Undo möglich
                                {
                                    undoField[undoPointer] = selectedField;
                                    undoPosition[undoPointer] = selectedPosition;
                                    if (undoPointer < undoMax - 1) { undoPointer++; }
                                    Debug.Log("++ 1 " + undoPointer);
                                }
                            }
                            else
                            {
                                undoField[undoPointer] = selectedField;
                                undoPosition[undoPointer] = selectedPosition;
                                if (undoPointer < undoMax - 1) { undoPointer++; }
                                Debug.Log("++ 2 " + undoPointer);
                            }
                            if (Check.Sucube_finished(field)) { GameWon(); } // Letzte Richtigstellung als letztes Auslösen checkt
                            if (undoPointer == 1 && gameWon == false)
                            {
                                difficultyStart = difficulty;
                                startTime = (int)(Time.time);
                                creditON = true;
                                stat[difficultyStart - 1, hintMax, 1]++;
                                Initialisieren.StatisticSave(statisticFile, ref stat, ref SkipIntro, ref BigNumbers, ref ShowDots, ref ShowNumbers, ref CreditVisible, ref StatisticVersion, ref contrast);
                            }
                        }
                    }
                    // The rings of the clicked cell are drawn after each number-first click,
                    // whether it armed or committed the write.
                    Check.GetCoord(fieldNumber, fieldPosition, ref ringDirection, ref ringNumber);
                    Check.Show_Images(ringDirection, ringNumber, imagesField1, imagesField2, imagesField3, imagesField4, imagesField5, imagesField6, imagesField7, curves, contrast);
                }
            }
            else
            {
                // Cell-first mode: remember the cell for the next number click and show its rings.
                selectedField = fieldNumber;
                selectedPosition = fieldPosition;
                Check.GetCoord(selectedField, selectedPosition, ref ringDirection, ref ringNumber);
                Check.Show_Images(ringDirection, ringNumber, imagesField1, imagesField2, imagesField3, imagesField4, imagesField5, imagesField6, imagesField7, curves, contrast);
            }
        }
        else
        {
            // In note mode, number-first clicks flip the active candidate, and only after a number
            // was picked (selectedValue >= 0).
            if (select_first == true)
            {
                if (selectedValue >= 0)
                {
                    if (fieldNumber < 7)
                    {
                        value[fieldNumber, fieldPosition, selectedValue] = !value[fieldNumber, fieldPosition, selectedValue];
                    }
                    else
                    { value[4, 15 - fieldPosition, selectedValue] = !value[4, 15 - fieldPosition, selectedValue]; }
                    Check.GetCoord(fieldNumber, fieldPosition, ref ringDirection, ref ringNumber);
                    Check.Show_Images(ringDirection, ringNumber, imagesField1, imagesField2, imagesField3, imagesField4, imagesField5, imagesField6, imagesField7, curves, contrast);
                }
            }
            else
            {
                selectedField = fieldNumber;
                selectedPosition = fieldPosition;
                Check.GetCoord(selectedField, selectedPosition, ref ringDirection, ref ringNumber);
                Check.Show_Images(ringDirection, ringNumber, imagesField1, imagesField2, imagesField3, imagesField4, imagesField5, imagesField6, imagesField7, curves, contrast);
            }
        }
    }
    /// <summary>
    /// Picks the empty cell that comes earliest in fieldPath order and marks it as the current
    /// hint. The cost is creditFactorDiff[difficulty-1] * creditFactorHint[hintLevel]; at level 3
    /// the cell shows the solution value in red. The hint is cleared by the next board click in
    /// Update.
    /// </summary>
    public static void GiveHint()
    {
        if (initAnime == false && gameWonAnime == false && gameLostAnime == false && bigAnime == false && smallAnime == false)
        {
            // Levels 0 and 1 give no hints. The button itself is visible only above level 2.
            if (hintLevel > 1)
            {
                Color hintColor = new Color32(255, 0, 0, 255);
                {
                    Debug.Log("GiveHInt");
                    hintCounter++;
                    Debug.Log(hintCounter);
                    // For example, difficulty 2 at level 3 costs 70 * 3 = 210 credits, and the
                    // result is not allowed to go below 0.
                    creditNow = Math.Max(0, creditNow - creditFactorDiff[difficulty - 1] * creditFactorHint[hintLevel]);
                    // fieldPath[0,0] is set to 1000 and acts as the starting minimum, so only
                    // entries in rows 1..6 below 1000 can be chosen.
                    hintField = 0; hintPosition = 0;
                    fieldPath[hintField, hintPosition] = 1000;
                    for (int n = 1; n < 7; n++)
                    {
                        for (int x = 0; x < 16; x++)
                        {
                            // Filled cells get a negative path value and empty cells a positive
                            // one, so the search below looks only at empty cells. The signs stay
                            // changed until the next restart or start.
                            if (field[n, x] > 0) { fieldPath[n, x] = -Math.Abs(fieldPath[n, x]); } else { fieldPath[n, x] = Math.Abs(fieldPath[n, x]); }
                        }
                    }
                    for (int n = 1; n < 7; n++)
                    {
                        for (int x = 0; x < 16; x++)
                        {
                            // Finds the smallest positive entry. For example, among empty cells
                            // with path 12, 7 and 30, the cell with 7 is chosen.
                            if (fieldPath[n, x] > 0 & fieldPath[n, x] < fieldPath[hintField, hintPosition]) { hintField = n; hintPosition = x; }
                        }
                    }
                    // If no empty cell was found, the value 1000 at [0,0] remains; hintActive is
                    // set but no text changes because hintField is 0.
                    if (fieldPath[hintField, hintPosition] > 0)
                    {
                        hintActive = true;
                        string text = string.Empty;
                        // At level 3 the cell shows the solution digit; at higher levels it is
                        // only coloured red with empty text.
                        if (hintLevel == 3) { text = fieldSolution[hintField, hintPosition].ToString(); }
                        if (hintLevel >= 3)
                        {
                            if (hintField == 1) { buttonsField1[hintPosition].text = text; buttonsField1[hintPosition].color = hintColor; }
                            if (hintField == 2) { buttonsField2[hintPosition].text = text; buttonsField2[hintPosition].color = hintColor; }
                            if (hintField == 3) { buttonsField3[hintPosition].text = text; buttonsField3[hintPosition].color = hintColor; }
                            if (hintField == 4)
                            {
                                buttonsField4[hintPosition].text = text; buttonsField4[hintPosition].color = hintColor;
                                buttonsField7[15 - hintPosition].text = text; buttonsField7[15 - hintPosition].color = hintColor;
                            }
                            if (hintField == 5) { buttonsField5[hintPosition].text = text; buttonsField5[hintPosition].color = hintColor; }
                            if (hintField == 6) { buttonsField6[hintPosition].text = text; buttonsField6[hintPosition].color = hintColor; }
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Ends a solved game. It clears highlights, stops the credit display, updates the win
    /// statistics for difficultyStart and hintMax, saves them, and queues the win animation. In
    /// reduced mode Expand is called first, while its animation guard still passes.
    /// </summary>
    private static void GameWon()
    {
        Debug.Log("GameWon  " + creditNow);
        Dots.UnBold(field, buttonsField1, buttonsField2, buttonsField3, buttonsField4, buttonsField5, buttonsField6, buttonsField7, buttonsSelect,
               imagesField1, imagesField2, imagesField3, imagesField4, imagesField5, imagesField6, imagesField7, imagesSelect);
        // gameStarted becomes false, so Update ignores further board clicks until StartGame.
        gameWon = true;
        gameStarted = false;
        creditON = false;
        creditShow = creditNow;
        Credit.enabled = false;
        controlSliders[0].enabled = true;
        Debug.Log("difficultyStart  " + difficultyStart + " hintMax " + hintMax);
        Debug.Log(stat[difficultyStart - 1, hintMax, 0].ToString() + "  " + stat[difficultyStart - 1, hintMax, 1].ToString() + "   " + stat[difficultyStart - 1, hintMax, 2].ToString());
        // The win is counted, and the same game leaves the begun-not-won count, which never goes
        // below 0.
        stat[difficultyStart - 1, hintMax, 0]++;
        if (stat[difficultyStart - 1, hintMax, 1] > 0) { stat[difficultyStart - 1, hintMax, 1]--; }
        undoPointer = 0;
        // The best credit is replaced when the new one is higher or when none is stored yet (0).
        if (stat[difficultyStart - 1, hintMax, 2] < creditNow || stat[difficultyStart - 1, hintMax, 2] == 0) { stat[difficultyStart - 1, hintMax, 2] = creditNow; }
        // Running average over all wins. For example, an average of 1000 from one win and a new
        // credit of 2000 give (1000 * 1 + 2000) / 2 = 1500.
        stat[difficultyStart - 1, hintMax, 3] = (int)((stat[difficultyStart - 1, hintMax, 3] * (stat[difficultyStart - 1, hintMax, 0] - 1f) + creditNow) / stat[difficultyStart - 1, hintMax, 0]);
        Debug.Log(stat[difficultyStart - 1, hintMax, 0].ToString() + "  " + stat[difficultyStart - 1, hintMax, 1].ToString() + "   " + stat[difficultyStart - 1, hintMax, 2].ToString());
        Initialisieren.StatisticSave(statisticFile, ref stat, ref SkipIntro, ref BigNumbers, ref ShowDots, ref ShowNumbers, ref CreditVisible, ref StatisticVersion, ref contrast);
        Debug.Log(stat[difficultyStart - 1, hintMax, 0].ToString() + "  " + stat[difficultyStart - 1, hintMax, 1].ToString() + "   " + stat[difficultyStart - 1, hintMax, 2].ToString());
        // Must come before gameWonAnime is set, because Expand returns at once while any animation
        // flag is true.
        if (ReducedMode) { Expand(); }
        gameWonAnime = true;
    }
    /// <summary>
    /// Clears the candidate marks for rows 1..6; row 0 is left as it is.
    /// </summary>
    public static void ValueReset()
    {
        for (int x = 0; x < 16; x++)
        {
            for (int n = 0; n < 16; n++)
            {
                for (int y = 1; y < 7; y++)
                {
                    value[y, n, x] = false; // Werte der Zahlen 1..16
                }
            }
        }
    }
    /// <summary>
    /// Steps the undo history back one move. The actual clearing of the cell is done by Update in
    /// the next frame through undoActive.
    /// </summary>
    public static void Undo()
    {
        if (initAnime == false && gameWonAnime == false && gameLostAnime == false && bigAnime == false && smallAnime == false)
        {
            // With an empty history, undoActive is false and nothing is cleared.
            undoActive = undoPointer > 0;
            if (undoPointer > 0)
            {
                // Undoing the only move returns the game to "not begun", so the begun count added
                // at the first move is taken back.
                if (undoPointer == 1 && stat[difficultyStart - 1, hintMax, 1] > 0) { stat[difficultyStart - 1, hintMax, 1]--; }
                undoPointer--;
            }
            Debug.Log(undoPointer.ToString());
            Debug.Log("Undo pressed");
        }
    }
    /// <summary>
    /// Hides the main panel and the info image, then switches to the reduced layout, either
    /// directly through Motion.EnableReduce or through the big animation when the intro is not
    /// skipped.
    /// </summary>
    private static void Reduce()
    {
        if (initAnime == false && gameWonAnime == false && gameLostAnime == false && bigAnime == false && smallAnime == false)
        {
            DisableMain();
            controlImages[controlInfoImage].enabled = false;
            ReducedMode = true;
            if (SkipIntro == false) { bigAnime = true; }
            else
            {
                Motion.EnableReduce(ref controlButtons, ref controlImages,
                    ref imagesField1, ref imagesField2, ref imagesField3, ref imagesField4, ref imagesField5, ref imagesField6, ref imagesField7, ref imagesSelect,
                    ref selectTogg, ref editTogg, ref bombe, ref Credit, ref curves, ref buttonListe, tabletOffsetX, tabletOffsetY);
            }
            Debug.Log("Reduce Pressed");
        }
    }
    /// <summary>
    /// Opens or closes the statistics view. Opening fills three texts for each of 4 hint levels and
    /// 4 difficulties, then shows all statistics texts, buttons and images.
    /// </summary>
    private static void Statistic()
    {
        // The table starts at statisticText index 9. 16 cells of three texts each fill indices
        // 9..56.
        int y = 9;
        if (initAnime == false && gameWonAnime == false && gameLostAnime == false && bigAnime == false && smallAnime == false)
        {
            if (activeStatistic == true) { StatisticsEnd(); }
            else
            {
                activeStatistic = true;
                // The outer loop runs over hint levels and the inner loop over difficulties, so
                // each hint level fills four consecutive groups.
                for (int x = 0; x < 4; x++)
                {
                    for (int n = 0; n < 4; n++)
                    {
                        statisticText[y++].text = stat[n, x, 0].ToString() + " / " + stat[n, x, 1].ToString();
                        // The first text shows wins / begun. Best and average show "---" when
                        // there are no wins.
                        if (stat[n, x, 0] == 0) { statisticText[y++].text = "---"; statisticText[y++].text = "---"; }
                        else { statisticText[y++].text = stat[n, x, 2].ToString(); statisticText[y++].text = stat[n, x, 3].ToString(); }
                    }
                }
                for (int n = 0; n < statisticText.Length; n++) { statisticText[n].enabled = true; }
                for (int n = 0; n < statisticButtons.Length; n++) { statisticButtons[n].enabled = true; }
                for (int n = 0; n < statisticImages.Length; n++) { statisticImages[n].enabled = true; }
                Debug.Log("Statistic Pressed");
            }
        }
    }
    /// <summary>
    /// Replaces the main panel with the info buttons and the first tutorial page, hiding the
    /// imprint parts.
    /// </summary>
    private static void Tutorial()
    {
        if (initAnime == false && gameWonAnime == false && gameLostAnime == false && bigAnime == false && smallAnime == false)
        {
            DisableMain();
            DisableImp();
            DisableImpressum();
            EnableInfo();
            EnableTutorial();
            Debug.Log("Tutorial Pressed");
        }
    }
    /// <summary>
    /// Opens the settings screen. Update reads its toggles every frame while MechanicMode is true.
    /// </summary>
    private static void Mechanic()
    {
        if (initAnime == false && gameWonAnime == false && gameLostAnime == false && bigAnime == false && smallAnime == false)
        {
            DisableMain();
            EnableMechanic();
            MechanicMode = true;
            Debug.Log("Mechanic Pressed");
        }
    }
    /// <summary>
    /// Saves the statistics and settings before quitting.
    /// </summary>
    private static void FinalQuit()
    {
        if (initAnime == false && gameWonAnime == false && gameLostAnime == false && bigAnime == false && smallAnime == false)
        {
            Initialisieren.StatisticSave(statisticFile, ref stat, ref SkipIntro, ref BigNumbers, ref ShowDots, ref ShowNumbers, ref CreditVisible, ref StatisticVersion, ref contrast);
            Debug.Log("Quit Pressed");
            Application.Quit();
        }
    }
    /// <summary>
    /// Shows the second tutorial page (texts 10 and 11) and cancels any wish-number input.
    /// </summary>
    private static void InfoForward()
    {
        if (initAnime == false && gameWonAnime == false && gameLostAnime == false && bigAnime == false && smallAnime == false)
        {
            controlText[controlTutorialStart].enabled = false;
            controlText[controlTutorialStart + 1].enabled = false;
            controlText[controlTutorialStart + 2].enabled = true;
            controlText[controlTutorialStart + 3].enabled = true;
            activeWunsch = false;
            activeNumber = 0;
            clickNumber = 0;
            Debug.Log("Forward Pressed");
        }
    }
    private static void InfoBackward()
    {
        if (initAnime == false && gameWonAnime == false && gameLostAnime == false && bigAnime == false && smallAnime == false)
        {
            controlText[controlTutorialStart].enabled = true;
            controlText[controlTutorialStart + 1].enabled = true;
            controlText[controlTutorialStart + 2].enabled = false;
            controlText[controlTutorialStart + 3].enabled = false;
            activeWunsch = false;
            activeNumber = 0;
            clickNumber = 0;
            Debug.Log("Backward Pressed");
        }
    }
    /// <summary>
    /// Shows the imprint screen. If a game was started and has no moves yet, wish-number entry is
    /// enabled and its text is cleared, so the next digit clicks are collected in Update.
    /// </summary>
    private static void Impressum()
    {
        if (initAnime == false && gameWonAnime == false && gameLostAnime == false && bigAnime == false && smallAnime == false)
        {
            if (gameStarted && undoPointer == 0)
            {
                activeWunsch = true;
                controlText[debugTextPointer].enabled = true;
                controlText[debugTextPointer].text = string.Empty;
            }
            DisableMain();
            DisableInfo();
            DisableTutorial();
            EnableImp();
            EnableImpressum();
            Debug.Log("Impressum Pressed" + undoPointer + activeWunsch);
        }
    }
    /// <summary>
    /// Returns from the tutorial to the main panel and cancels any wish-number input.
    /// </summary>
    private static void TutorialBack()
    {
        if (initAnime == false && gameWonAnime == false && gameLostAnime == false && bigAnime == false && smallAnime == false)
        {
            EnableMain();
            DisableInfo();
            DisableTutorial();
            DisableImp();
            DisableImpressum();
            activeWunsch = false;
            activeNumber = 0;
            clickNumber = 0;
            Debug.Log("Backward Pressed");
        }
    }
    /// <summary>
    /// Returns from the imprint screen to the tutorial. If a wish number was entered and lies in
    /// 1..2500, StartGame is called with it as activeNumber; the number is then cleared.
    /// </summary>
    private static void ImpressumBack()
    {
        if (initAnime == false && gameWonAnime == false && gameLostAnime == false && bigAnime == false && smallAnime == false)
        {
            DisableMain();
            DisableImp();
            DisableImpressum();
            EnableInfo();
            EnableTutorial();
            if (activeWunsch) // Wunsch-Nummer Aktivierung aus Impressum
            {
                activeWunsch = false;
                // For example, entering 210 starts the game generated for activeNumber 210; 0 or
                // anything above 2500 is dropped.
                if (clickNumber > 0 && clickNumber <= 2500)
                {
                    activeNumber = clickNumber; controlText[debugTextPointer].text = activeNumber.ToString(); StartGame();
                    clickNumber = 0;
                    controlText[debugTextPointer].enabled = false;
                }
            }
            // The input is cleared on every exit, whether or not a game was started.
            controlText[debugTextPointer].text = string.Empty;
            activeWunsch = false;
            activeNumber = 0;
            clickNumber = 0;
            Debug.Log("Impressum Backward Pressed");
        }
    }
    /// <summary>
    /// Saves the settings edited on the Mechanic screen, then returns to the main panel. Clearing
    /// MechanicMode lets Update restore the note state on the next frame.
    /// </summary>
    private static void MechanicBack()
    {
        if (initAnime == false && gameWonAnime == false && gameLostAnime == false && bigAnime == false && smallAnime == false)
        {
            Initialisieren.StatisticSave(statisticFile, ref stat, ref SkipIntro, ref BigNumbers, ref ShowDots, ref ShowNumbers, ref CreditVisible, ref StatisticVersion, ref contrast);
            DisableMechanic();
            EnableMain();
            MechanicMode = false;
            activeWunsch = false;
            activeNumber = 0;
            clickNumber = 0;
            Debug.Log("Mechanic Backward Pressed");
        }
    }
    /// <summary>
    /// Leaves the reduced layout. Motion.DisableReduce runs at once, then the main panel comes back
    /// either directly or at the end of the small animation.
    /// </summary>
    private static void Expand()
    {
        if (initAnime == false && gameWonAnime == false && gameLostAnime == false && bigAnime == false && smallAnime == false)
        {
            Motion.DisableReduce(ref controlButtons, ref controlImages,
                ref imagesField1, ref imagesField2, ref imagesField3, ref imagesField4, ref imagesField5, ref imagesField6, ref imagesField7, ref imagesSelect,
                ref selectTogg, ref editTogg, ref bombe, ref Credit, ref curves, ref buttonListe, hintLevel,
                tabletOffsetX, tabletOffsetY);
            ReducedMode = false;
            if (SkipIntro == false) { smallAnime = true; }
            else
            {
                controlImages[controlInfoImage].enabled = true;
                EnableMain();
            }
            Debug.Log("Expand Pressed");
        }
    }
    /// <summary>
    /// activeStatistic is cleared before the guard, so during an animation the view stays visible
    /// but the next Statistic press opens it again instead of closing it.
    /// </summary>
    private static void StatisticsEnd()
    {
        activeStatistic = false;
        if (initAnime == false && gameWonAnime == false && gameLostAnime == false && bigAnime == false && smallAnime == false)
        {
            for (int n = 0; n < statisticText.Length; n++) { statisticText[n].enabled = false; }
            for (int n = 0; n < statisticButtons.Length; n++) { statisticButtons[n].enabled = false; }
            for (int n = 0; n < statisticImages.Length; n++) { statisticImages[n].enabled = false; }
            Debug.Log("StatisticEnd Pressed");
        }
    }
    /// <summary>
    /// The control index ranges are chained: each range of one component type starts right after
    /// the previous range of that type. For example, controlInfoButtonStart = 6 + 1 = 7, so
    /// resizing one range shifts all ranges after it. Both ends of a range are included.
    /// </summary>
    private static void EnableMain()
    {
        //MainText
        for (int n = controlMainTextStart; n <= controlMainTextEnd; n++)
        {
            controlText[n].enabled = true;
        }
        // MainButton
        for (int n = controlMainButtonStart; n <= controlMainButtonEnd; n++) { controlButtons[n].enabled = true; }
        // MainImage
        for (int n = controlMainImageStart; n <= controlMainImageEnd; n++) { controlImages[n].enabled = true; }
        // MainSlider
        for (int n = controlMainSliderStart; n <= controlMainSliderEnd; n++) { controlSliders[n].enabled = true; }
    }
    /// <summary>
    /// Mirror of EnableMain over the same inclusive ranges; the sliders are disabled too, so
    /// difficulty and hint level cannot change while the panel is hidden.
    /// </summary>
    private static void DisableMain()
    {
        // MainText
        for (int n = controlMainTextStart; n <= controlMainTextEnd; n++)
        {
            controlText[n].enabled = false;
        }
        // MainButton
        for (int n = controlMainButtonStart; n <= controlMainButtonEnd; n++) { controlButtons[n].enabled = false; }
        // MainImage
        for (int n = controlMainImageStart; n <= controlMainImageEnd; n++) { controlImages[n].enabled = false; }
        // MainSlider
        for (int n = controlMainSliderStart; n <= controlMainSliderEnd; n++) { controlSliders[n].enabled = false; }
    }
    /// <summary>
    /// Info buttons 7..10 and images 18..21.
    /// </summary>
    private static void EnableInfo()
    {
        for (int n = controlInfoButtonStart; n <= controlInfoButtonEnd; n++) { controlButtons[n].enabled = true; }
        for (int n = controlInfoImageStart; n <= controlInfoImageEnd; n++) { controlImages[n].enabled = true; }
    }
    private static void DisableInfo()
    {
        for (int n = controlInfoButtonStart; n <= controlInfoButtonEnd; n++) { controlButtons[n].enabled = false; }
        for (int n = controlInfoImageStart; n <= controlInfoImageEnd; n++) { controlImages[n].enabled = false; }
    }
    /// <summary>
    /// Opens on the first page: texts 8 and 9 are shown, texts 10 and 11 are hidden.
    /// </summary>
    private static void EnableTutorial()
    {
        controlText[controlTutorialStart].enabled = true; controlText[controlTutorialStart + 1].enabled = true; controlText[controlTutorialStart + 2].enabled = false; controlText[controlTutorialStart + 3].enabled = false;
    }
    private static void DisableTutorial()
    {
        for (int n = controlTutorialStart; n <= controlTutorialEnd; n++) { controlText[n].enabled = false; }
    }
    /// <summary>
    /// One button (11) and one image (22), since both ranges have length 1.
    /// </summary>
    private static void EnableImp()
    {
        for (int n = controlImpButtonStart; n <= controlImpButtonEnd; n++) { controlButtons[n].enabled = true; }
        for (int n = controlImpImageStart; n <= controlImpImageEnd; n++) { controlImages[n].enabled = true; }
    }
    private static void DisableImp()
    {
        for (int n = controlImpButtonStart; n <= controlImpButtonEnd; n++) { controlButtons[n].enabled = false; }
        for (int n = controlImpImageStart; n <= controlImpImageEnd; n++) { controlImages[n].enabled = false; }
    }
    /// <summary>
    /// Imprint texts 12 and 13.
    /// </summary>
    private static void EnableImpressum()
    {
        for (int n = controlImpressumStart; n <= controlImpressumEnd; n++) { controlText[n].enabled = true; }
    }
    private static void DisableImpressum()
    {
        for (int n = controlImpressumStart; n <= controlImpressumEnd; n++) { controlText[n].enabled = false; }
    }
    /// <summary>
    /// Shows the settings controls and loads the current settings into toggles 0..6, using the same
    /// radio rule for 1 and 2 and the inverted contrast as Awake.
    /// </summary>
    private static void EnableMechanic()
    {
        for (int n = controlMechButtonStart; n <= controlMechButtonEnd; n++) { controlButtons[n].enabled = true; }
        for (int n = controlMechTextStart; n <= controlMechTextEnd; n++) { controlText[n].enabled = true; }
        for (int n = controlMechImageStart; n <= controlMechImageEnd; n++) { controlImages[n].enabled = true; }
        for (int n = controlMechToggleStart; n <= controlMechToggleEnd; n++) { controlToggles[n].enabled = true; }
        controlToggles[0].isOn = SkipIntro;
        if (BigNumbers)
        {
            controlToggles[1].isOn = false;
            controlToggles[2].isOn = true;
            controlToggles[1].interactable = true;
            controlToggles[2].interactable = false;
        }
        else
        {
            controlToggles[1].isOn = true;
            controlToggles[2].isOn = false;
            controlToggles[1].interactable = false;
            controlToggles[2].interactable = true;
        }
        controlToggles[3].isOn = ShowDots;
        controlToggles[4].isOn = ShowNumbers;
        controlToggles[5].isOn = CreditVisible;
        controlToggles[6].isOn = !contrast;
    }
    /// <summary>
    /// Hides the same buttons, texts, images and toggles that EnableMechanic shows.
    /// </summary>
    private static void DisableMechanic()
    {
        for (int n = controlMechButtonStart; n <= controlMechButtonEnd; n++) { controlButtons[n].enabled = false; }
        for (int n = controlMechTextStart; n <= controlMechTextEnd; n++) { controlText[n].enabled = false; }
        for (int n = controlMechImageStart; n <= controlMechImageEnd; n++) { controlImages[n].enabled = false; }
        for (int n = controlMechToggleStart; n <= controlMechToggleEnd; n++) { controlToggles[n].enabled = false; }
    }
}
