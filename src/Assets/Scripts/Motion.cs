using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// Contains all animations for the sudoku
class Motion {
	public static int activeselectedNumber = -1;
	public static int activefieldPosition = -1;
	public static int activefieldNumber = -1;
	public static int activeNumber = 0;
	public static int clickNumber = 0;
	public static int startTime = 0;
	public static int hintCounter = 0;
	public static int hintMax = 0;
	public static int hintInit = 0;
	public static int difficultyStart = 1;

	/// <summary>
	/// Index ranges into the caller's control arrays, with one chain per component kind: each Start
	/// is built from the End of the previous group of the same kind, so buttons run main 0–6, info
	/// 7–10, imp 11, mech 12 and reduce 13–18. C# runs static field initializers in textual order,
	/// so a field that read one declared further down would see 0; keep each group below the ones
	/// it is built from.
	/// </summary>
	public static int controlMainTextStart = 0;
	public static int controlMainTextEnd = controlMainTextStart+1;
	public static int controlMainButtonStart = 0;
	public static int controlMainButtonEnd = controlMainButtonStart+6;
	public static int controlMainImageStart = 1;
	public static int controlMainImageEnd = controlMainImageStart+16;
	public static int controlMainSliderStart = 0;
	public static int controlMainSliderEnd = controlMainSliderStart+1;

	public static int controlInfoImage = 0;
	/// <summary>
	/// The info buttons continue the button chain at 7, one past the main buttons' end of 6, and
	/// end at 10.
	/// </summary>
	public static int controlInfoButtonStart = controlMainButtonEnd+1;
	public static int controlInfoButtonEnd = controlInfoButtonStart+3;
	/// <summary>
	/// Images follow the same chaining: main 1–17, info 18–21, imp 22, mech 23–40, reduce 41–47.
	/// controlInfoImage (0) sits outside the chain and is the image SmallAnimation re-enables.
	/// </summary>
	public static int controlInfoImageStart = controlMainImageEnd+1;
	public static int controlInfoImageEnd = controlInfoImageStart+3;

	/// <summary>
	/// Text indices continue after the main text pair (0–1): tutorial 2–5, impressum 6–7,
	/// debugTextPointer 8 and mech text 9–15.
	/// </summary>
	public static int controlTutorialStart = controlMainTextEnd+1;
	public static int controlTutorialEnd = controlTutorialStart+3;
	public static int controlImpButtonStart = controlInfoButtonEnd+1;
	public static int controlImpButtonEnd = controlImpButtonStart;
	public static int controlImpImageStart = controlInfoImageEnd+1;
	public static int controlImpImageEnd = controlImpImageStart;
	public static int controlImpressumStart = controlTutorialEnd+1;
	public static int controlImpressumEnd = controlImpressumStart+1;
	public static int debugTextPointer = controlImpressumEnd+1;
	public static int controlMechButtonStart = controlImpButtonEnd+1;
	public static int controlMechButtonEnd = controlMechButtonStart;
	public static int controlMechTextStart = debugTextPointer+1;
	public static int controlMechTextEnd = controlMechTextStart+6;
	public static int controlMechImageStart = controlImpImageEnd+1;
	public static int controlMechImageEnd = controlMechImageStart+17;
	/// <summary>
	/// The mech toggle range is not chained to any other group and spans 0–6 of its own array.
	/// </summary>
	public static int controlMechToggleStart = 0;
	public static int controlMechToggleEnd = 6;
	/// <summary>
	/// EnableReduce and DisableReduce walk these ranges with inclusive bounds, switching buttons
	/// 13–18 and images 41–47. The controlButtons array therefore needs at least 19 entries and
	/// controlImages at least 48.
	/// </summary>
	public static int controlReduceButtonStart = controlMechButtonEnd+1;
	public static int controlReduceButtonEnd = controlReduceButtonStart+5;
	public static int controlReduceImageStart = controlMechImageEnd+1;
	public static int controlReduceImageEnd = controlReduceImageStart+6;

	public static int playingfieldTextpointer = 131;
	public static int playingfieldImagepointer = 2103;
	public static int CreditPointer=132;
	/// <summary>
	/// These two buttonListe entries, 128 and 129, are the only list buttons the methods below show
	/// or hide, so buttonListe must hold at least 130 buttons.
	/// </summary>
	public static int UndoButtonPointer = 128;
	public static int HintButtonPointer = 129;
	public static int undoMax = 200;

	public static int controlHintPointer = 17;

	public static bool activeSecondTime = false;
	public static bool activeWunsch = false;
	public static bool activeStatistic = false;

	public static bool initAnime = true;
	public static bool gameWonAnime = false;
	public static bool gameLostAnime = false;
	public static bool bigAnime = false;
	public static bool smallAnime = false;
	public static bool contrast = true;
	/// <summary>
	/// Step by which move changes per call in most phases. Because 90 is not a multiple of 4, move
	/// stops two short of its end in several phases (at 88 or 2), and the snap at the next counter
	/// threshold supplies the exact end state.
	/// </summary>
	public static int AnimeSpeed = 4;
	/// <summary>
	/// Degrees added to c_angle per call in the start animation's second phase. With 5, each
	/// blade's 180-degree visibility window spans exactly 36 calls, which matches the 36 entries of
	/// the xp, yp, x, y and z tables that c1 to c4 index.
	/// </summary>
	public static int AnimeRot = 5;
	public static int AnimeSelection = 0;

	/// <summary>
	/// Progress value shared by every animation method. Each method seeds it at its start or at a
	/// phase change (0, 30 or 90), so calling a second animation resets the first one's progress.
	/// </summary>
	static int move = 0;
	/// <summary>
	/// Extra offset, in reference pixels, added to every blade position in the start animation.
	/// Phase 0 sets it to (90, 0) on a first start and to (90, 90) otherwise; in phase 1 of a first
	/// start moveY grows with the counter.
	/// </summary>
	static int moveX = 0;
	static int moveY = 0;
	/// <summary>
	/// Phase index of the multi-step animations: InitAnimation uses 0–5, GameWonAnimation 0–3 and
	/// GameLostAnimation 0–2. It is advanced only by the counter-threshold checks near the end of
	/// each method.
	/// </summary>
	static int initPhase = 0;

	// Constants
	static float animationBasisX = 300f;
	/// <summary>
	/// Reference origin and panel size of the normal board: field 2 sits at (300, 182) and every
	/// field is 178 wide. The targets below are this origin plus whole multiples of 178, for
	/// example field 3 at 300+178=478, field 4 at 300+2·178=656, field 6 at 182+178=360, field 7 at
	/// 182+2·178=538 and field 5 at 182−178=4.
	/// </summary>
	static float animationBasisY = 182f;
	static float animationWidth = 178f;

	/// <summary>
	/// Normal-layout positions for fields 1–7 and the selection panel, all on the 178-unit grid
	/// around (300, 182). DisableReduce, the end of InitAnimation, the normal branch of
	/// GameLostAnimation and the end of SmallAnimation place pieces here.
	/// </summary>
	static float field1TargetX = 122f;
	static float field1TargetY = 182f;
	static float field2TargetX = 300f;
	static float field2TargetY = 182f;
	static float field3TargetX = 478f;
	static float field3TargetY = 182f;
	static float field4TargetX = 656f;
	static float field4TargetY = 182f;
	static float field5TargetX = 300f;
	static float field5TargetY = 4f;
	static float field6TargetX = 300f;
	static float field6TargetY = 360f;
	static float field7TargetX = 300f;
	static float field7TargetY = 538f;
	static float selectTargetX = 656f;
	static float selectTargetY = 538f;

	/// <summary>
	/// Two opposite corners of the curve frame in the normal layout. The curve images are placed on
	/// the four corners formed by combining these two X and two Y values.
	/// </summary>
	static float curves1X = 122f;
	static float curves1Y = 4f;
	static float curves2X = 477f;
	static float curves2Y = 359f;

	/// <summary>
	/// Normal-layout positions of the two toggles, the bombe image and the Credit text; the Red set
	/// further down holds the enlarged-layout counterparts.
	/// </summary>
	static float ToggleX = 700f;
	static float ToggleY = 117f;
	static float MemoryX = 700f;
	static float MemoryY = 57f;
	static float BombeX = 706f;
	static float BombeY = 400f;
	static float CreditX = 640f;
	static float CreditY = 15f;

	static float bigger = 4f/3f; //reduced playing field is 1.3333333 times bigger than the normal playing field

	/// <summary>
	/// Enlarged-layout targets, where the grid step grows from 178 to 238 (178×4/3 ≈ 237.3), giving
	/// x 122, 360, 598, 836 and y 4, 242, 480. EnableReduce and the reduced branch of
	/// GameLostAnimation use them, and BigAnimation's scaled motion heads toward them before
	/// EnableReduce sets them exactly.
	/// </summary>
	static float field1TargetRedX = 122f;
	static float field1TargetRedY = 242f;
	static float field2TargetRedX = 360f;
	static float field2TargetRedY = 242f;
	static float field3TargetRedX = 598f;
	static float field3TargetRedY = 242f;
	static float field4TargetRedX = 836f;
	static float field4TargetRedY = 242f;
	static float field5TargetRedX = 360f;
	static float field5TargetRedY = 4f;
	static float field6TargetRedX = 360f;
	static float field6TargetRedY = 480f;
	/// <summary>
	/// In EnableReduce the selection panel is scaled by 1.2 rather than by bigger.
	/// </summary>
	static float selectTargetRedX = 860f;
	static float selectTargetRedY = 505f;

	/// <summary>
	/// Enlarged curve corners: (123, 5) to (598, 480) spans 475 per axis, close to the normal span
	/// of 355 multiplied by 4/3 (≈ 473.3).
	/// </summary>
	static float curvesRed1X = 123f;
	static float curvesRed1Y = 5f;
	static float curvesRed2X = 598f;
	static float curvesRed2Y = 480f;

	static float ToggleRedX = 920f;
	static float ToggleRedY = 162f;
	static float MemoryRedX = 920f;
	static float MemoryRedY = 82f;
	static float BombeRedX = 810f;
	static float BombeRedY = 50f;
	static float CreditRedX = 840f;
	static float CreditRedY = 15f;

	/// ***************************************************** 
	/// Function EnableReduce
	/// instant changeover to the reduced playing field
	/// ***************************************************** 
	public static void EnableReduce(ref Button[] controlButtons, ref Image[] controlImages, ref Image[] imagesField1, ref Image[] imagesField2, ref Image[] imagesField3, ref Image[] imagesField4, ref Image[] imagesField5, ref Image[] imagesField6, ref Image[] imagesField7, 
	                               ref Image[] imagesSelect, ref Toggle selectTogg, ref Toggle editTogg, ref Image bombe, ref Text Credit, ref Image[] curves, ref Button[] buttonListe, int tabletOffsetX, int tabletOffsetY)
	{
		// Switches to the enlarged layout in a single call, with no animation state. It turns the
		// reduce controls on and the undo and hint buttons off, parks field 7 off screen, and
		// moves fields 1–6, the selection panel, toggles, bombe, Credit and curves onto the Red
		// targets, scaled by bigger. It writes no static fields, so repeated calls give the same
		// result; BigAnimation relies on this by calling it on every call once its counter reaches
		// 90.
		int i; //counter
		for (i=controlReduceButtonStart; i<=controlReduceButtonEnd; i++)
		{
			controlButtons[i].enabled = true;
		}
		for (i=controlReduceImageStart; i<=controlReduceImageEnd; i++)
		{
			controlImages[i].enabled = true;
		}
		// Undo and hint are hidden through their GameObjects, not through the Button component, so
		// the whole button disappears.
		buttonListe[UndoButtonPointer].gameObject.SetActive(false);
		buttonListe[HintButtonPointer].gameObject.SetActive(false);

		// Reference-to-screen scale: on a 1920-pixel-wide screen factor is 1.5, so with both
		// offsets 0 field 2's enlarged target (360, 242) becomes (540, 363).
		float factor=Screen.width/1280f;
		// Field 7 has no place in the enlarged layout. Moving it to (−300, −300)·factor puts it
		// outside the visible screen area while it stays enabled.
		imagesField7[0].transform.position=new Vector2(-300*factor, -300*factor);
		imagesField1[0].transform.position=new Vector2((field1TargetRedX+tabletOffsetX)*factor, (field1TargetRedY+tabletOffsetY)*factor);
		imagesField2[0].transform.position=new Vector2((field2TargetRedX+tabletOffsetX)*factor, (field2TargetRedY+tabletOffsetY)*factor);
		imagesField3[0].transform.position=new Vector2((field3TargetRedX+tabletOffsetX)*factor, (field3TargetRedY+tabletOffsetY)*factor);
		imagesField4[0].transform.position=new Vector2((field4TargetRedX+tabletOffsetX)*factor, (field4TargetRedY+tabletOffsetY)*factor);
		imagesField5[0].transform.position=new Vector2((field5TargetRedX+tabletOffsetX)*factor, (field5TargetRedY+tabletOffsetY)*factor);
		imagesField6[0].transform.position=new Vector2((field6TargetRedX+tabletOffsetX)*factor, (field6TargetRedY+tabletOffsetY)*factor);
		imagesSelect[0].transform.position=new Vector2((selectTargetRedX+tabletOffsetX)*factor, (selectTargetRedY+tabletOffsetY)*factor);
		// Only element 0 of each field array is moved and scaled here.
		imagesField1[0].transform.localScale=new Vector2(bigger, bigger);
		imagesField2[0].transform.localScale=new Vector2(bigger, bigger);
		imagesField3[0].transform.localScale=new Vector2(bigger, bigger);
		imagesField4[0].transform.localScale=new Vector2(bigger, bigger);
		imagesField5[0].transform.localScale=new Vector2(bigger, bigger);
		imagesField5[0].transform.localScale=new Vector2(bigger, bigger);
		imagesField6[0].transform.localScale=new Vector2(bigger, bigger);
		// The selection panel grows by 1.2, less than the 4/3 used for the field panels.
		imagesSelect[0].transform.localScale=new Vector2(1.2f, 1.2f);
		selectTogg.transform.position=new Vector2((ToggleRedX+tabletOffsetX)*factor, (ToggleRedY+tabletOffsetY)*factor);
		editTogg.transform.position=new Vector2((MemoryRedX+tabletOffsetX)*factor, (MemoryRedY+tabletOffsetY)*factor);
		bombe.transform.position=new Vector2((BombeRedX+tabletOffsetX)*factor, (BombeRedY+tabletOffsetY)*factor);
		Credit.transform.position=new Vector2((CreditRedX+tabletOffsetX)*factor, (CreditRedY+tabletOffsetY)*factor);

		//Motion of curves
		float pos1X = (curvesRed1X+tabletOffsetX)*factor;
		float pos1Y = (curvesRed1Y+tabletOffsetY)*factor;
		float pos2X = (curvesRed2X+tabletOffsetX)*factor;
		float pos2Y = (curvesRed2Y+tabletOffsetY)*factor;

		// Curve images cycle through the four frame corners in blocks of four: 1–4 at (x1, y2),
		// 5–8 at (x2, y2), 9–12 at (x2, y1) and 13–16 at (x1, y1). The same pattern repeats for
		// 17–32, then 33–36 take one corner each. The curves array therefore needs at least 37
		// entries, and index 0 is not set.
		curves[1].transform.position=new Vector2(pos1X, pos2Y);
		curves[2].transform.position=new Vector2(pos1X, pos2Y);
		curves[3].transform.position=new Vector2(pos1X, pos2Y);
		curves[4].transform.position=new Vector2(pos1X, pos2Y);
		curves[5].transform.position=new Vector2(pos2X, pos2Y);
		curves[6].transform.position=new Vector2(pos2X, pos2Y);
		curves[7].transform.position=new Vector2(pos2X, pos2Y);
		curves[8].transform.position=new Vector2(pos2X, pos2Y);
		curves[9].transform.position=new Vector2(pos2X, pos1Y);
		curves[10].transform.position=new Vector2(pos2X, pos1Y);
		curves[11].transform.position=new Vector2(pos2X, pos1Y);
		curves[12].transform.position=new Vector2(pos2X, pos1Y);
		curves[13].transform.position=new Vector2(pos1X, pos1Y);
		curves[14].transform.position=new Vector2(pos1X, pos1Y);
		curves[15].transform.position=new Vector2(pos1X, pos1Y);
		curves[16].transform.position=new Vector2(pos1X, pos1Y);
		curves[17].transform.position=new Vector2(pos1X, pos2Y);
		curves[18].transform.position=new Vector2(pos1X, pos2Y);
		curves[19].transform.position=new Vector2(pos1X, pos2Y);
		curves[20].transform.position=new Vector2(pos1X, pos2Y);
		curves[21].transform.position=new Vector2(pos2X, pos2Y);
		curves[22].transform.position=new Vector2(pos2X, pos2Y);
		curves[23].transform.position=new Vector2(pos2X, pos2Y);
		curves[24].transform.position=new Vector2(pos2X, pos2Y);
		curves[25].transform.position=new Vector2(pos2X, pos1Y);
		curves[26].transform.position=new Vector2(pos2X, pos1Y);
		curves[27].transform.position=new Vector2(pos2X, pos1Y);
		curves[28].transform.position=new Vector2(pos2X, pos1Y);
		curves[29].transform.position=new Vector2(pos1X, pos1Y);
		curves[30].transform.position=new Vector2(pos1X, pos1Y);
		curves[31].transform.position=new Vector2(pos1X, pos1Y);
		curves[32].transform.position=new Vector2(pos1X, pos1Y);
		curves[33].transform.position=new Vector2(pos1X, pos2Y);
		curves[34].transform.position=new Vector2(pos2X, pos2Y);
		curves[35].transform.position=new Vector2(pos2X, pos1Y);
		curves[36].transform.position=new Vector2(pos1X, pos1Y);

		for(i=1; i<37; i++)
		{
			curves[i].transform.localScale=new Vector2(bigger, bigger);
		}
	}
	/// ***************************************************** 
	/// Function DisableReduce
	/// instant changeover to the normal playing field
	/// ***************************************************** 
	public static void DisableReduce(ref Button[] controlButtons, ref Image[] controlImages, ref Image[] imagesField1, ref Image[] imagesField2, ref Image[] imagesField3, ref Image[] imagesField4, ref Image[] imagesField5, ref Image[] imagesField6, ref Image[] imagesField7, 
	                                ref Image[] imagesSelect, ref Toggle selectTogg, ref Toggle editTogg, ref Image bombe, ref Text Credit, ref Image[] curves, ref Button[] buttonListe, int hintLevel, int tabletOffsetX, int tabletOffsetY)
	{
		// Reverses EnableReduce in a single call. It turns the same control ranges off, shows undo
		// again, and puts fields 1–7, the selection panel, toggles, bombe, Credit and curves back
		// on the normal targets at scale 1. Like EnableReduce, it writes no static fields.
		int i; //counter
		for (i=controlReduceButtonStart; i<=controlReduceButtonEnd; i++)
		{
			controlButtons[i].enabled = false;
		}
		for (i=controlReduceImageStart; i<=controlReduceImageEnd; i++)
		{
			controlImages[i].enabled = false;
		}

		buttonListe[UndoButtonPointer].gameObject.SetActive(true);
		// The hint button returns only for hintLevel 2 or higher; at 0 or 1 it keeps whatever
		// active state it already had.
		if(hintLevel>1)
		{
			buttonListe[HintButtonPointer].gameObject.SetActive(true);
		}

		float factor=Screen.width/1280f;
		imagesField1[0].transform.position=new Vector2((field1TargetX+tabletOffsetX)*factor, (field1TargetY+tabletOffsetY)*factor);
		imagesField2[0].transform.position=new Vector2((field2TargetX+tabletOffsetX)*factor, (field2TargetY+tabletOffsetY)*factor);
		imagesField3[0].transform.position=new Vector2((field3TargetX+tabletOffsetX)*factor, (field3TargetY+tabletOffsetY)*factor);
		imagesField4[0].transform.position=new Vector2((field4TargetX+tabletOffsetX)*factor, (field4TargetY+tabletOffsetY)*factor);
		imagesField5[0].transform.position=new Vector2((field5TargetX+tabletOffsetX)*factor, (field5TargetY+tabletOffsetY)*factor);
		imagesField6[0].transform.position=new Vector2((field6TargetX+tabletOffsetX)*factor, (field6TargetY+tabletOffsetY)*factor);
		// Field 7, parked by EnableReduce, is brought back at (300, 538), two 178-unit steps from
		// field 2's y of 182.
		imagesField7[0].transform.position=new Vector2((field7TargetX+tabletOffsetX)*factor, (field7TargetY+tabletOffsetY)*factor);
		imagesSelect[0].transform.position=new Vector2((selectTargetX+tabletOffsetX)*factor, (selectTargetY+tabletOffsetY)*factor);
		imagesField1[0].transform.localScale=new Vector2(1f, 1f);
		imagesField2[0].transform.localScale=new Vector2(1f, 1f);
		imagesField3[0].transform.localScale=new Vector2(1f, 1f);
		imagesField4[0].transform.localScale=new Vector2(1f, 1f);
		imagesField5[0].transform.localScale=new Vector2(1f, 1f);
		imagesField5[0].transform.localScale=new Vector2(1f, 1f);
		imagesField6[0].transform.localScale=new Vector2(1f, 1f);
		imagesSelect[0].transform.localScale=new Vector2(1f, 1f);
		selectTogg.transform.position=new Vector2((ToggleX+tabletOffsetX)*factor, (ToggleY+tabletOffsetY)*factor);
		editTogg.transform.position=new Vector2((MemoryX+tabletOffsetX)*factor, (MemoryY+tabletOffsetY)*factor);
		bombe.transform.position=new Vector2((BombeX+tabletOffsetX)*factor, (BombeY+tabletOffsetY)*factor);
		Credit.transform.position=new Vector2((CreditX+tabletOffsetX)*factor, (CreditY+tabletOffsetY)*factor);

		//Motion of curves
		float pos1X = (curves1X+tabletOffsetX)*factor;
		float pos1Y = (curves1Y+tabletOffsetY)*factor;
		float pos2X = (curves2X+tabletOffsetX)*factor;
		float pos2Y = (curves2Y+tabletOffsetY)*factor;
		
		curves[1].transform.position=new Vector2(pos1X, pos2Y);
		curves[2].transform.position=new Vector2(pos1X, pos2Y);
		curves[3].transform.position=new Vector2(pos1X, pos2Y);
		curves[4].transform.position=new Vector2(pos1X, pos2Y);
		curves[5].transform.position=new Vector2(pos2X, pos2Y);
		curves[6].transform.position=new Vector2(pos2X, pos2Y);
		curves[7].transform.position=new Vector2(pos2X, pos2Y);
		curves[8].transform.position=new Vector2(pos2X, pos2Y);
		curves[9].transform.position=new Vector2(pos2X, pos1Y);
		curves[10].transform.position=new Vector2(pos2X, pos1Y);
		curves[11].transform.position=new Vector2(pos2X, pos1Y);
		curves[12].transform.position=new Vector2(pos2X, pos1Y);
		curves[13].transform.position=new Vector2(pos1X, pos1Y);
		curves[14].transform.position=new Vector2(pos1X, pos1Y);
		curves[15].transform.position=new Vector2(pos1X, pos1Y);
		curves[16].transform.position=new Vector2(pos1X, pos1Y);
		curves[17].transform.position=new Vector2(pos1X, pos2Y);
		curves[18].transform.position=new Vector2(pos1X, pos2Y);
		curves[19].transform.position=new Vector2(pos1X, pos2Y);
		curves[20].transform.position=new Vector2(pos1X, pos2Y);
		curves[21].transform.position=new Vector2(pos2X, pos2Y);
		curves[22].transform.position=new Vector2(pos2X, pos2Y);
		curves[23].transform.position=new Vector2(pos2X, pos2Y);
		curves[24].transform.position=new Vector2(pos2X, pos2Y);
		curves[25].transform.position=new Vector2(pos2X, pos1Y);
		curves[26].transform.position=new Vector2(pos2X, pos1Y);
		curves[27].transform.position=new Vector2(pos2X, pos1Y);
		curves[28].transform.position=new Vector2(pos2X, pos1Y);
		curves[29].transform.position=new Vector2(pos1X, pos1Y);
		curves[30].transform.position=new Vector2(pos1X, pos1Y);
		curves[31].transform.position=new Vector2(pos1X, pos1Y);
		curves[32].transform.position=new Vector2(pos1X, pos1Y);
		curves[33].transform.position=new Vector2(pos1X, pos2Y);
		curves[34].transform.position=new Vector2(pos2X, pos2Y);
		curves[35].transform.position=new Vector2(pos2X, pos1Y);
		curves[36].transform.position=new Vector2(pos1X, pos1Y);

		for(i=1; i<37; i++)
		{
			curves[i].transform.localScale=new Vector2(1f, 1f);
		}
	}

	// *****************************************************
	// Function InitAnimation
	// Animation at start, Starts aimation curves
	// *****************************************************
	static float[] xp=new float[] {1, 0.9962f, 0.9848f, 0.9659f, 0.9397f, 0.9063f, 0.866f, 0.8192f, 0.766f, 0.7071f, 0.6428f, 0.5736f, 0.5f, 0.4226f, 0.342f, 0.2588f, 0.1736f, 0.0872f, -0, -0.0872f, -0.1736f, -0.2588f, -0.342f, -0.4226f, -0.5f, -0.5736f, -0.6428f, -0.7071f, -0.766f, -0.8192f, -0.866f, -0.9063f, -0.9397f, -0.9659f, -0.9848f, -0.9962f};
	/// <summary>
	/// Per-step tables for the start animation's wheel, with 36 entries each, read at indices c1 to
	/// c4. Scaled by animationWidth/2, xp and yp give a blade's offset from the wheel position; x,
	/// y and z are the Euler angles the blade gets at that step.
	/// </summary>
	static float[] yp=new float[] {-0, -0.0436f, -0.0868f, -0.1294f, -0.171f, -0.2113f, -0.25f, -0.2868f, -0.3214f, -0.3536f, -0.383f, -0.4096f, -0.433f, -0.4532f, -0.4698f, -0.483f, -0.4924f, -0.4981f, -0.5f, -0.4981f, -0.4924f, -0.483f, -0.4698f, -0.4532f, -0.433f, -0.4096f, -0.383f, -0.3536f, -0.3214f, -0.2868f, -0.25f, -0.2113f, -0.171f, -0.1294f, -0.0868f, -0.0436f};
	static float[] x=new float[] {0, 2.5146f, 5.0182f, 7.4996f, 9.9464f, 12.3453f, 14.6815f, 16.9385f, 19.0985f, 21.1419f, 23.0485f, 24.7969f, 26.366f, 27.7352f, 28.8853f, 29.7991f, 30.4626f, 30.8651f, 31, 30.8651f, 30.4626f, 29.7991f, 28.8853f, 27.7352f, 26.366f, 24.7969f, 23.0485f, 21.1419f, 19.0985f, 16.9385f, 14.6815f, 12.3453f, 9.9464f, 7.4996f, 5.0182f, 2.5146f};
	static float[] y=new float[] {90, 85.3473f, 80.684f, 76, 71.2856f, 66.5321f, 61.7321f, 56.8794f, 51.9696f, 47, 41.9696f, 36.8794f, 31.7321f, 26.5321f, 21.2856f, 16, 10.684f, 5.3473f, 0, -5.3473f, -10.684f, -16, -21.2856f, -26.5321f, -31.7321f, -36.8794f, -41.9696f, -47, -51.9696f, -56.8794f, -61.7321f, -66.5321f, -71.2856f, -76, -80.684f, -85.3473f};
	static float[] z=new float[] {30, 29.9011f, 29.6043f, 29.1089f, 28.4139f, 27.5185f, 26.4223f, 25.1257f, 23.6305f, 21.9406f, 20.0621f, 18.004f, 15.7784f, 13.401f, 10.8905f, 8.2691f, 5.5618f, 2.7958f, 0, -2.7958f, -5.5618f, -8.2691f, -10.8905f, -13.401f, -15.7784f, -18.004f, -20.0621f, -21.9406f, -23.6305f, -25.1257f, -26.4223f, -27.5185f, -28.4139f, -29.1089f, -29.6043f, -29.9011f};
	/// <summary>
	/// c_angle is the wheel rotation in degrees, held in 0–355 by the modulo in phase 1. c1 to c4
	/// are each blade's current table index; they are stored as floats and cast to int on every
	/// read.
	/// </summary>
	static float c_angle;
	static float c1;
	static float c2;
	static float c3;
	static float c4;

	public static void InitAnimation(ref Image[] curves, ref Button[] controlButtons, ref Image[] controlImages, ref Image[] imagesField1, ref Image[] imagesField2, ref Image[] imagesField3, ref Image[] imagesField4, ref Image[] imagesField5, ref Image[] imagesField6, ref Image[] imagesField7, ref Image[] imagesSelect, ref Toggle selectTogg, ref Toggle editTogg, ref Image bombe, ref Text Credit, ref Button[] buttonListe,
	                                 ref int AnimeCounter, bool BigNumbers, ref int[,] field, ref Text[] buttonsField1, ref Text[] buttonsField2, ref Text[] buttonsField3, ref Text[] buttonsField4, ref Text[] buttonsField5, ref Text[] buttonsField6, ref Text[] buttonsField7, ref Text[] buttonsSelect, 
	                                 int tabletOffsetX, int tabletOffsetY, bool firstStart)
	{
		int i;
		int j;
		float posX;
		float posY;
		float pos2X;
		float pos2Y;
		float pos3X;
		float pos3Y;
		float pos4X;
		float pos4Y;
		float pos5X;
		float pos5Y;
		float pos6X;
		float pos6Y;
		float pos7X;
		float pos7Y;

		// factor is the blade scale: 1.5 on a first start, shrinking to 1. sideRatio adds 0.57·178
		// ≈ 101.5 reference pixels to every blade's y.
		float factor=1f; 
		float sideRatio=0.57f;

		// On the start-up call, curves 33–36 are disabled, and all panels, the undo button and
		// both toggles are parked at (−300, −300) in unscaled pixels. initPhase is reset and the
		// counter jumps to 80, so phase 0 holds until the counter reaches 100.
		if(AnimeCounter==0)
		{
			Debug.Log("Init1");

			for(i=33; i<37; i++)
			{
				Debug.Log("Init1a");
				curves[i].enabled=false;
			}
			Debug.Log("Init1b");
			imagesField1[0].transform.position=new Vector2(-300f, -300f);
			Debug.Log("Init1c");
			imagesField2[0].transform.position=new Vector2(-300f, -300f);
			imagesField3[0].transform.position=new Vector2(-300f, -300f);
			imagesField4[0].transform.position=new Vector2(-300f, -300f);
			imagesField5[0].transform.position=new Vector2(-300f, -300f);
			imagesField6[0].transform.position=new Vector2(-300f, -300f);
			imagesField7[0].transform.position=new Vector2(-300f, -300f);
			imagesSelect[0].transform.position=new Vector2(-300f, -300f);
			Debug.Log("Init2");
			buttonListe[UndoButtonPointer].gameObject.SetActive(false);
			selectTogg.transform.position=new Vector2(-300f, -300f);
			editTogg.transform.position=new Vector2(-300f, -300f);

			initPhase=0;
			Debug.Log("Init3");
			AnimeCounter=80;
		}

		// factor2 is the screen scale, as in EnableReduce; factor above is the separate blade
		// scale.
		float factor2=Screen.width/1280f;

		// Blade rotation clockwise
		if(initPhase==0)
		{
			Debug.Log("Init4");
			// A first start draws the blades 1.5 times larger and without the extra y offset;
			// otherwise they sit at scale 1 with both offsets set to 90.
			if(firstStart)
			{
				moveX=90;
				moveY=0;
				factor=1.5f;
			}
			else 
			{
				moveX=90;
				moveY=90;
				factor=1f;
			}
			// c_angle starts one step below 0, so the first phase-1 call brings it to exactly 0.
			// c2 starts at 18 because at angle 0 blade 2 has already used 18 of its 36 steps
			// (angles 270–355). The other blades start their windows from index 0.
			c_angle=0-AnimeRot;
			c1=0; c2=18; c3=0; c4=0;
			// Field 5 is not part of the wheel in phases 0 and 1; it stays parked from the
			// start-up call at its earlier scale.
			imagesField1[0].transform.localScale=new Vector2(factor, factor);
			imagesField2[0].transform.localScale=new Vector2(factor, factor);
			imagesField3[0].transform.localScale=new Vector2(factor, factor);
			imagesField4[0].transform.localScale=new Vector2(factor, factor);
			imagesField6[0].transform.localScale=new Vector2(factor, factor);

			Debug.Log("Init5");
			// Blade position is base + move offset + factor·(1+xp)·89 in x, and base + move offset
			// + factor·(0.57·178 + yp·89) in y. For example, at index 0 with factor 1, moveX and
			// moveY 90 and offsets 0: x = 300+90+2·89 = 568 and y = 182+90+101.46 = 373.46, both
			// then multiplied by factor2.
			posX = animationBasisX+moveX+factor*(1+xp[(int)c1])*animationWidth/2+tabletOffsetX;
			posY = animationBasisY+moveY+factor*(sideRatio*animationWidth+yp[(int)c1]*animationWidth/2)+tabletOffsetY;
			imagesField1[0].transform.position=new Vector3(posX*factor2, posY*factor2, 0);
			// A centred pivot makes the blade turn about its own middle when the Euler angles from
			// the tables are applied.
			imagesField1[0].rectTransform.pivot=new Vector3(0.5f, 0.5f, 0f);
			imagesField1[0].transform.eulerAngles=new Vector3(x[(int)c1], y[(int)c1], z[(int)c1]);

			pos2X = animationBasisX+moveX+factor*(1+xp[(int)c2])*animationWidth/2+tabletOffsetX;
			pos2Y = animationBasisY+moveY+factor*(sideRatio*animationWidth+yp[(int)c2]*animationWidth/2)+tabletOffsetY;
			imagesField2[0].transform.position=new Vector3(pos2X*factor2, pos2Y*factor2, 0);
			imagesField2[0].rectTransform.pivot=new Vector3(0.5f, 0.5f, 0f);
			imagesField2[0].transform.eulerAngles=new Vector3(x[(int)c2], y[(int)c2], z[(int)c2]);

			pos3X = animationBasisX+moveX+factor*(1+xp[(int)c3])*animationWidth/2+tabletOffsetX;
			pos3Y = animationBasisY+moveY+factor*(sideRatio*animationWidth+yp[(int)c3]*animationWidth/2)+tabletOffsetY;
			imagesField3[0].transform.position=new Vector3(pos3X*factor2, pos3Y*factor2, 0);
			imagesField3[0].rectTransform.pivot=new Vector3(0.5f, 0.5f, 0f);
			imagesField3[0].transform.eulerAngles=new Vector3(x[(int)c3], y[(int)c3], z[(int)c3]);

			pos4X = animationBasisX+moveX+factor*(1+xp[(int)c4])*animationWidth/2+tabletOffsetX;
			pos4Y = animationBasisY+moveY+factor*(sideRatio*animationWidth+yp[(int)c4]*animationWidth/2)+tabletOffsetY;
			imagesField4[0].transform.position=new Vector3(pos4X*factor2, pos4Y*factor2, 0);
			imagesField4[0].rectTransform.pivot=new Vector3(0.5f, 0.5f, 0f);
			imagesField4[0].transform.eulerAngles=new Vector3(x[(int)c4], y[(int)c4], z[(int)c4]);

			// Field 6 is the hub of the wheel: it is placed at the centre column (x + 89·factor)
			// and tilted 60 degrees about x. In phase 1 it is also spun by −c_angle.
			pos6X = animationBasisX+moveX+factor*animationWidth/2+tabletOffsetX;
			pos6Y = animationBasisY+moveY+factor*animationWidth+tabletOffsetY;
			imagesField6[0].transform.position=new Vector3(pos6X*factor2, pos6Y*factor2, 0);
			imagesField6[0].rectTransform.pivot=new Vector3(0.5f, 0.5f, 0f);
			imagesField6[0].transform.eulerAngles=new Vector3(60, 0, 0);
			// Fields 1 and 4 are parked because at angle 0 neither blade 1 (window 180–355) nor
			// blade 4 (window 90–265) is inside its window.
			imagesField1[0].transform.position=new Vector2(-300f, -300f);
			imagesField4[0].transform.position=new Vector2(-300f, -300f);
			Debug.Log("Init6");
		}

		// Blade rotation anticlockwise
		if(initPhase==1)
		{
			if(firstStart)
			{
				moveX=90; 
				// For example, counter 300 gives moveY (300−210)/2 = 45 and factor 1.5 − 90/360 =
				// 1.25. By 390 these reach 90 and 1.0, the values a non-first start uses, so the
				// wheel lines up with the later phases' geometry. Integer division advances moveY
				// one unit every second counter step.
				if(AnimeCounter>210)
				{
					Debug.Log("Init7");
					moveY=(AnimeCounter-210)/2;
					factor=1.5f-(float)(AnimeCounter-210)/360;
					imagesField1[0].transform.localScale=new Vector2(factor, factor);
					imagesField2[0].transform.localScale=new Vector2(factor, factor);
					imagesField3[0].transform.localScale=new Vector2(factor, factor);
					imagesField4[0].transform.localScale=new Vector2(factor, factor);
					imagesField6[0].transform.localScale=new Vector2(factor, factor);
				}
				else 
				{
					factor=1.5f;
				}
			}
			else 
			{
				factor=1f;
			}
			// Each call turns the wheel by AnimeRot degrees; the modulo keeps the angle in 0–355
			// for the window tests below.
			c_angle=(c_angle+AnimeRot)%360;

			// Each blade is drawn only inside its own 180-degree window (1: 180–355, 2: 270–85, 3:
			// 0–175, 4: 90–265) and advances its table index once per call there. Outside its
			// window its index resets to 0 and the panel is parked. With AnimeRot 5 a window lasts
			// 36 calls, so only indices 0–35 are read before the reset.
			if(c_angle>=180)
			{
				Debug.Log("Init8");
				posX = animationBasisX+moveX+factor*(1+xp[(int)c1])*animationWidth/2+tabletOffsetX;
				posY = animationBasisY+moveY+factor*(sideRatio*animationWidth+yp[(int)c1]*animationWidth/2)+tabletOffsetY;
				imagesField1[0].transform.position=new Vector3(posX*factor2, posY*factor2, 0);
				imagesField1[0].transform.eulerAngles=new Vector3(x[(int)c1], y[(int)c1], z[(int)c1]);
				c1=c1+1;
			}
			else
			{
				c1=0;
				imagesField1[0].transform.position=new Vector2(-300f, -300f);
			}
			if(c_angle>=270 || c_angle <90)
			{
				Debug.Log("Init9");
				pos2X = animationBasisX+moveX+factor*(1+xp[(int)c2])*animationWidth/2+tabletOffsetX;
				pos2Y = animationBasisY+moveY+factor*(sideRatio*animationWidth+yp[(int)c2]*animationWidth/2)+tabletOffsetY;
				imagesField2[0].transform.position=new Vector3(pos2X*factor2, pos2Y*factor2, 0);
				imagesField2[0].transform.eulerAngles=new Vector3(x[(int)c2], y[(int)c2], z[(int)c2]);
				c2=c2+1;
			}
			else
			{
				c2=0;
				imagesField2[0].transform.position=new Vector2(-300f, -300f);
			}
			if(c_angle<180)
			{
				pos3X = animationBasisX+moveX+factor*(1+xp[(int)c3])*animationWidth/2+tabletOffsetX;
				pos3Y = animationBasisY+moveY+factor*(sideRatio*animationWidth+yp[(int)c3]*animationWidth/2)+tabletOffsetY;
				imagesField3[0].transform.position=new Vector3(pos3X*factor2, pos3Y*factor2, 0);
				imagesField3[0].transform.eulerAngles=new Vector3(x[(int)c3], y[(int)c3], z[(int)c3]);
				c3=c3+1;
			}
			else
			{
				c3=0;
				imagesField3[0].transform.position=new Vector2(-300f, -300f);
			}
			if(c_angle>=90 && c_angle<270)
			{
				pos4X = animationBasisX+moveX+factor*(1+xp[(int)c4])*animationWidth/2+tabletOffsetX;
				pos4Y = animationBasisY+moveY+factor*(sideRatio*animationWidth+yp[(int)c4]*animationWidth/2)+tabletOffsetY;
				imagesField4[0].transform.position=new Vector3(pos4X*factor2, pos4Y*factor2, 0);
				imagesField4[0].transform.eulerAngles=new Vector3(x[(int)c4], y[(int)c4], z[(int)c4]);
				c4=c4+1;
			}
			else
			{
				c4=0;
				imagesField4[0].transform.position=new Vector2(-300f, -300f);
			}
			// The hub follows the wheel's scale and offsets and spins against c_angle.
			pos6X = animationBasisX+moveX+factor*animationWidth/2+tabletOffsetX;
			pos6Y = animationBasisY+moveY+factor*animationWidth+tabletOffsetY;
			imagesField6[0].transform.position=new Vector3(pos6X*factor2, pos6Y*factor2, 0);
			imagesField6[0].transform.eulerAngles=new Vector3(60, 0, -c_angle);
		}
		// Countdown, towards centre
		if(initPhase==2)
		{
			// Phase 2 (counter 390–449): move counts from 30 down to 0 in steps of 2. Field 2
			// slides from y 328 to 358 while its x tilt flattens, and field 6 goes from 60
			// degrees, its wheel tilt, to 90.
			Debug.Log("Init10");
			if(move>=2)
				move=move-2;

			imagesField1[0].transform.position=new Vector2(-300f, -300f);
			imagesField3[0].transform.position=new Vector2(-300f, -300f);
			
			// x = 300+90+89 = 479, the same centre column that phase 1 used with factor 1 and
			// moveX 90.
			pos2X = animationBasisX+90+animationWidth/2+tabletOffsetX;
			pos2Y = 358-move+tabletOffsetY;
			imagesField2[0].transform.position=new Vector3(pos2X*factor2, pos2Y*factor2, 0);
			imagesField2[0].transform.eulerAngles=new Vector3(move, 0, 0);
			
			imagesField6[0].transform.eulerAngles=new Vector3(90-move, 0, 0);
		}
		// middle axis - "2"
		if(initPhase==3)
		{
			
			// Phase 3 (450–539): move starts at 90 and falls by AnimeSpeed, and fields 1, 3, 5 and
			// 6 unfold around field 2, all shifted by move along both axes. Each turns about the
			// edge that touches field 2, chosen through its pivot: field 1 its right edge, field 3
			// its left, field 5 its top and field 6 its bottom.
			Debug.Log("Init11");
			if(move>=AnimeSpeed)
				move=move-AnimeSpeed;

			pos2X = animationBasisX+move+tabletOffsetX;
			pos2Y = animationBasisY+move+tabletOffsetY;
			imagesField2[0].transform.position=new Vector2(pos2X*factor2, pos2Y*factor2);
			imagesField2[0].rectTransform.pivot=new Vector3(0, 0, 0);
			imagesField2[0].transform.eulerAngles=new Vector3(0, 0, 0);
			
			posX = animationBasisX+move+tabletOffsetX;
			posY = animationBasisY+move+tabletOffsetY;
			imagesField1[0].transform.position=new Vector2(posX*factor2, posY*factor2);
			imagesField1[0].rectTransform.pivot=new Vector3(1, 0, 0);
			imagesField1[0].transform.eulerAngles=new Vector3(0, -move, 0);
			
			pos3X = animationBasisX+move+animationWidth+tabletOffsetX;
			pos3Y = animationBasisY+move+tabletOffsetY;
			imagesField3[0].transform.position=new Vector2(pos3X*factor2, pos3Y*factor2);
			imagesField3[0].rectTransform.pivot=new Vector3(0, 0, 0);
			imagesField3[0].transform.eulerAngles=new Vector3(0, move, 0);
			
			pos5X = animationBasisX+move+tabletOffsetX;
			pos5Y = animationBasisY+move+tabletOffsetY;
			imagesField5[0].transform.position=new Vector2(pos5X*factor2, pos5Y*factor2);
			imagesField5[0].rectTransform.pivot=new Vector3(0, 1, 0);
			imagesField5[0].transform.eulerAngles=new Vector3(move, 0, 0);
			
			pos6X = animationBasisX+move+tabletOffsetX;
			pos6Y = animationBasisY+move+animationWidth+tabletOffsetY;
			imagesField6[0].transform.position=new Vector2(pos6X*factor2, pos6Y*factor2);
			imagesField6[0].rectTransform.pivot=new Vector3(0, 0, 0);
			imagesField6[0].transform.eulerAngles=new Vector3(move, 0, 0);
		}
		// Countdown "1"
		if(initPhase==4)
		{
			// Phase 4 (540–629): field 4 stands at x 300+2·178 = 656, its target, and turns about
			// y from 90 toward 0, using the (0, 0) pivot set at 540.
			Debug.Log("Init12");
			if(move>=AnimeSpeed)
				move=move-AnimeSpeed;

			pos4X = animationBasisX+2*animationWidth+tabletOffsetX;
			pos4Y = animationBasisY+tabletOffsetY;
			imagesField4[0].transform.position=new Vector2(pos4X*factor2, pos4Y*factor2);
			imagesField4[0].transform.eulerAngles=new Vector3(0, move, 0);
		}
		// middle axis - activation of empty field (for normal and reduced field), togglew
		if(initPhase==5)
		{
			// Phase 5 (630–719) brings in field 7 unless BigNumbers is set.
			Debug.Log("Init13");
			if(!BigNumbers)
			{
				if(move>0)
					move=move-AnimeSpeed;

				// At move 90, x = 300+178·3 = 834 and y = 182+178 = 360, with a 180-degree z
				// rotation; at move 0 the result is (300, 538) with no rotation, field 7's target.
				// Because the test is move > 0, move runs 90, 86 … 2, −2, and the snap at 720
				// places the panel exactly.
				pos7X = animationBasisX+animationWidth*move/30+tabletOffsetX;
				pos7Y = animationBasisY+animationWidth*(2-move/90f)+tabletOffsetY;
				imagesField7[0].transform.position=new Vector2(pos7X*factor2, pos7Y*factor2);
				imagesField7[0].transform.eulerAngles=new Vector3(0, 0, 2*move);
			}
			else
			{
				// With BigNumbers, field 7 is not animated and each call adds 90 to the counter.
				// The call after entering phase 5 therefore pushes the counter past 720 and runs
				// the reset below in the same call.
				AnimeCounter=AnimeCounter+90;
			}
		}

		// used to skip frames for faster computers
		if(AnimeCounter>=100 && initPhase==0)
		{
			// Transitions are tested after the phase blocks, so a new phase draws first on the
			// next call. Because the tests use >= rather than ==, a counter that jumps several
			// units at once still advances the phase. The start thresholds are 100, 390, 450, 540,
			// 630 and 720.
			initPhase=1;
		}
		if(AnimeCounter>=390 && initPhase==1)
		{
			// move 30 seeds the countdown for phase 2.
			move=30;
			initPhase=2;
		}
		if(AnimeCounter>=450 && initPhase==2)
		{
			move=90;
			initPhase=3;
		}
		if(AnimeCounter>=540 && initPhase==3)
		{
			// At 540 the unfolding is replaced by the final layout. Curves go to the normal
			// corners at scale 1, with 33–36 re-enabled. The pivots of fields 1, 4 and 5 become
			// (0, 0), as 2, 3 and 6 already are, and fields 1, 2, 3, 5 and 6 are snapped flat onto
			// their normal targets. Field 4 is left for phase 4.
			posX=(curves1X+tabletOffsetX)*factor2;
			posY=(curves1Y+tabletOffsetY)*factor2;
			pos2X=(curves2X+tabletOffsetX)*factor2;
			pos2Y=(curves2Y+tabletOffsetY)*factor2;

			curves[1].transform.position=new Vector2(posX, pos2Y);
			curves[2].transform.position=new Vector2(posX, pos2Y);
			curves[3].transform.position=new Vector2(posX, pos2Y);
			curves[4].transform.position=new Vector2(posX, pos2Y);
			curves[5].transform.position=new Vector2(pos2X, pos2Y);
			curves[6].transform.position=new Vector2(pos2X, pos2Y);
			curves[7].transform.position=new Vector2(pos2X, pos2Y);
			curves[8].transform.position=new Vector2(pos2X, pos2Y);
			curves[9].transform.position=new Vector2(pos2X, posY);
			curves[10].transform.position=new Vector2(pos2X, posY);
			curves[11].transform.position=new Vector2(pos2X, posY);
			curves[12].transform.position=new Vector2(pos2X, posY);
			curves[13].transform.position=new Vector2(posX, posY);
			curves[14].transform.position=new Vector2(posX, posY);
			curves[15].transform.position=new Vector2(posX, posY);
			curves[16].transform.position=new Vector2(posX, posY);
			curves[17].transform.position=new Vector2(posX, pos2Y);
			curves[18].transform.position=new Vector2(posX, pos2Y);
			curves[19].transform.position=new Vector2(posX, pos2Y);
			curves[20].transform.position=new Vector2(posX, pos2Y);
			curves[21].transform.position=new Vector2(pos2X, pos2Y);
			curves[22].transform.position=new Vector2(pos2X, pos2Y);
			curves[23].transform.position=new Vector2(pos2X, pos2Y);
			curves[24].transform.position=new Vector2(pos2X, pos2Y);
			curves[25].transform.position=new Vector2(pos2X, posY);
			curves[26].transform.position=new Vector2(pos2X, posY);
			curves[27].transform.position=new Vector2(pos2X, posY);
			curves[28].transform.position=new Vector2(pos2X, posY);
			curves[29].transform.position=new Vector2(posX, posY);
			curves[30].transform.position=new Vector2(posX, posY);
			curves[31].transform.position=new Vector2(posX, posY);
			curves[32].transform.position=new Vector2(posX, posY);
			curves[33].transform.position=new Vector2(posX, pos2Y);
			curves[34].transform.position=new Vector2(pos2X, pos2Y);
			curves[35].transform.position=new Vector2(pos2X, posY);
			curves[36].transform.position=new Vector2(posX, posY);
			for(i=1; i<37; i++)
			{
				curves[i].transform.localScale=new Vector2(1f, 1f);
			}
			for(i=33; i<37; i++)
			{
				curves[i].enabled=true;
			}
			
			imagesField1[0].rectTransform.pivot=new Vector3(0, 0, 0f);
			imagesField4[0].rectTransform.pivot=new Vector3(0, 0, 0f);
			imagesField5[0].rectTransform.pivot=new Vector3(0, 0, 0f);

			imagesField1[0].transform.position=new Vector2((field1TargetX+tabletOffsetX)*factor2, (field1TargetY+tabletOffsetY)*factor2);
			imagesField2[0].transform.position=new Vector2((field2TargetX+tabletOffsetX)*factor2, (field2TargetY+tabletOffsetY)*factor2);
			imagesField3[0].transform.position=new Vector2((field3TargetX+tabletOffsetX)*factor2, (field3TargetY+tabletOffsetY)*factor2);
			imagesField5[0].transform.position=new Vector2((field5TargetX+tabletOffsetX)*factor2, (field5TargetY+tabletOffsetY)*factor2);
			imagesField6[0].transform.position=new Vector2((field6TargetX+tabletOffsetX)*factor2, (field6TargetY+tabletOffsetY)*factor2);
			imagesField1[0].transform.eulerAngles=new Vector3(0, 0, 0);
			imagesField2[0].transform.eulerAngles=new Vector3(0, 0, 0);
			imagesField3[0].transform.eulerAngles=new Vector3(0, 0, 0);
			imagesField5[0].transform.eulerAngles=new Vector3(0, 0, 0);
			imagesField6[0].transform.eulerAngles=new Vector3(0, 0, 0);
			imagesField7[0].transform.eulerAngles=new Vector3(0, 0, 0);
		
			imagesField1[0].transform.localScale=new Vector2(1f, 1f);
			imagesField2[0].transform.localScale=new Vector2(1f, 1f);
			imagesField3[0].transform.localScale=new Vector2(1f, 1f);
			imagesField5[0].transform.localScale=new Vector2(1f, 1f);
			imagesField5[0].transform.localScale=new Vector2(1f, 1f);
			imagesField6[0].transform.localScale=new Vector2(1f, 1f);

			// Phase 4 starts with move at 90, so field 4 begins edge-on.
			initPhase=4;
			move=90;
		}
		if(AnimeCounter>=630 && initPhase==4)
		{
			// At 630 field 4 is snapped flat onto (656, 182) at scale 1, and move is reseeded for
			// field 7's roll-in.
			imagesField4[0].transform.position=new Vector2((field4TargetX+tabletOffsetX)*factor2, (field4TargetY+tabletOffsetY)*factor2);
			imagesField4[0].transform.eulerAngles=new Vector3(0, 0, 0);
			imagesField4[0].transform.localScale=new Vector2(1f, 1f);
			initPhase=5;
			move=90;
		}
		// Reseting of numbers
		if(AnimeCounter>=720 && initPhase==5)
		{
			// Clears rows 1–6, columns 0–15 of field (row 0 is untouched), so field must be at
			// least 7×16. The cleared grid and all text and image arrays then go to Dots.UnBold
			// and Dots.InitNumbers. initPhase stays 5, so every later call with the counter at 720
			// or more repeats this reset.
			for(i=1; i<7; i++)
			{
				for(j=0; j<16; j++)
				{
					field[i,j]=0;
				}
			}
			Dots.UnBold(field, buttonsField1, buttonsField2, buttonsField3, buttonsField4, buttonsField5, buttonsField6, buttonsField7, buttonsSelect, imagesField1, imagesField2, imagesField3, imagesField4, imagesField5, imagesField6, imagesField7, imagesSelect);
			Dots.InitNumbers(field, buttonsField1, buttonsField2, buttonsField3, buttonsField4, buttonsField5, buttonsField6, buttonsField7, buttonsSelect);
			// Without BigNumbers, field 7, the selection panel, the undo button and both toggles
			// return to the normal layout; with BigNumbers they stay parked.
			if(!BigNumbers)
			{
				imagesField7[0].transform.position=new Vector2((field7TargetX+tabletOffsetX)*factor2, (field7TargetY+tabletOffsetY)*factor2);
				imagesSelect[0].transform.position=new Vector2((selectTargetX+tabletOffsetX)*factor2, (selectTargetY+tabletOffsetY)*factor2);
				imagesField7[0].transform.eulerAngles=new Vector3(0, 0, 0);
				buttonListe[UndoButtonPointer].gameObject.SetActive(true);
				selectTogg.transform.position=new Vector2((ToggleX+tabletOffsetX)*factor2, (ToggleY+tabletOffsetY)*factor2);
				editTogg.transform.position=new Vector2((MemoryX+tabletOffsetX)*factor2, (MemoryY+tabletOffsetY)*factor2);
			}
		}
	}

	// *****************************************************
	// Function GameWonAnimation
	// Animation when game won
	// *****************************************************
    public static void GameWonAnimation(ref Button[] controlButtons, ref Image[] controlImages, ref Image[] imagesField1, ref Image[] imagesField2, ref Image[] imagesField3, ref Image[] imagesField4, ref Image[] imagesField5, ref Image[] imagesField6, ref Image[] imagesField7, ref Image[] imagesSelect, ref Toggle selectTogg, ref Toggle editTogg, ref Image bombe, ref Text Credit, ref Image[] curves, ref Button[] buttonListe,
	                                        ref int AnimeCounter, int hintLevel, bool ReducedMode, int tabletOffsetX, int tabletOffsetY)
	{
		// On the start-up call, the selection panel, undo, hint, both toggles and all 36 curves
		// are hidden, and initPhase and move are reset. Phase 0 then only waits for the counter to
		// reach 90.
		if(AnimeCounter==0)
		{
			imagesSelect[0].transform.position=new Vector2(-300f, -300f);
			buttonListe[UndoButtonPointer].gameObject.SetActive(false);
			buttonListe[HintButtonPointer].gameObject.SetActive(false);
			selectTogg.transform.position=new Vector2(-300f, -300f);
			editTogg.transform.position=new Vector2(-300f, -300f);
			for(int i=1; i<37; i++)
			{
				curves[i].enabled=false;
			}

			AnimeCounter=0;
			initPhase=0;
			move=0;
		}

		float posX;
		float posY;
		float pos2X;
		float pos2Y;
		float pos3X;
		float pos3Y;
		float pos4X;
		float pos4Y;
		float pos5X;
		float pos5Y;
		float pos6X;
		float pos6Y;
		float pos7X;
		float pos7Y;

		float factor=Screen.width/1280f;

		// Step one - move all excess fields outside the playing field
		if(initPhase==1)
		{
			// Phase 1 (90–179): move climbs 0, 4 … 88 and stops there, since 88+4 exceeds 90.
			if(move+AnimeSpeed<=90)
				move=move+AnimeSpeed;
		
			// In the enlarged layout field 4 turns in place at x = 300+178·(3·4/3−1) = 834 and y =
			// 182+178/3 ≈ 241.3, close to its Red target (836, 242). Field 7 is not drawn there
			// because EnableReduce parks it.
			if(ReducedMode)
			{
				pos4X = animationBasisX+tabletOffsetX+animationWidth*(3*bigger-1);
				pos4Y = animationBasisY+tabletOffsetY+animationWidth*(bigger-1);
				imagesField4[0].transform.position=new Vector2(pos4X*factor, pos4Y*factor);
				imagesField4[0].transform.eulerAngles=new Vector3(0, -move, 0);
			}
			else
			{
				// In the normal layout field 4 turns about y at (656, 182) and field 7 folds about
				// x at (300, 538), each at its target.
				pos4X = animationBasisX+tabletOffsetX+2*animationWidth;
				pos4Y = animationBasisY+tabletOffsetY;
				imagesField4[0].transform.position=new Vector2(pos4X*factor, pos4Y*factor);
				imagesField4[0].transform.eulerAngles=new Vector3(0, -move, 0);

				pos7X = animationBasisX+tabletOffsetX;
				pos7Y = animationBasisY+tabletOffsetY+2*animationWidth;
				imagesField7[0].transform.position=new Vector2(pos7X*factor, pos7Y*factor);
				imagesField7[0].transform.eulerAngles=new Vector3(move, 0, 0);
			}
		}
		
		if(initPhase==2)
		{
			if(move+AnimeSpeed<=90)
				move=move+AnimeSpeed;

			// Phase 2 (180–269) runs phase 3 of InitAnimation in reverse: move rises and fields 1,
			// 3, 5 and 6 fold onto field 2 about their shared edges. The enlarged branch adds
			// 178·(4/3−1) ≈ 59.3 per grid step so the hinges match the Red layout; for example
			// field 2 sits at 300+59.3 ≈ 359.3 against its Red x of 360.
			if(ReducedMode)
			{
				pos2X = animationBasisX+move+tabletOffsetX+animationWidth*(bigger-1);
				pos2Y = animationBasisY+move+tabletOffsetY+animationWidth*(bigger-1);
				imagesField2[0].transform.position=new Vector2(pos2X*factor, pos2Y*factor);
				
				posX = animationBasisX+move+tabletOffsetX+animationWidth*(bigger-1);
				posY = animationBasisY+move+tabletOffsetY+animationWidth*(bigger-1);
				imagesField1[0].transform.position=new Vector2(posX*factor, posY*factor);
				imagesField1[0].rectTransform.pivot=new Vector3(1, 0, 0);
				imagesField1[0].transform.eulerAngles=new Vector3(0, -move, 0);
				
				pos3X = animationBasisX+move+tabletOffsetX+animationWidth*(2*bigger-1);
				pos3Y = animationBasisY+move+tabletOffsetY+animationWidth*(bigger-1);
				imagesField3[0].transform.position=new Vector2(pos3X*factor, pos3Y*factor);
				imagesField3[0].transform.eulerAngles=new Vector3(0, move, 0);
				
				pos5X = animationBasisX+move+tabletOffsetX+animationWidth*(bigger-1);
				pos5Y = animationBasisY+move+tabletOffsetY+animationWidth*(bigger-1);
				imagesField5[0].transform.position=new Vector2(pos5X*factor, pos5Y*factor);
				imagesField5[0].rectTransform.pivot=new Vector3(0, 1, 0);
				imagesField5[0].transform.eulerAngles=new Vector3(move, 0, 0);
				
				pos6X = animationBasisX+move+tabletOffsetX+animationWidth*(bigger-1);
				pos6Y = animationBasisY+move+tabletOffsetY+animationWidth*(2*bigger-1);
				imagesField6[0].transform.position=new Vector2(pos6X*factor, pos6Y*factor);
				imagesField6[0].transform.eulerAngles=new Vector3(move, 0, 0);
			}
			else
			{
				pos2X = animationBasisX+move+tabletOffsetX;
				pos2Y = animationBasisY+move+tabletOffsetY;
				imagesField2[0].transform.position=new Vector2(pos2X*factor, pos2Y*factor);
				
				posX = animationBasisX+move+tabletOffsetX;
				posY = animationBasisY+move+tabletOffsetY;
				imagesField1[0].transform.position=new Vector2(posX*factor, posY*factor);
				imagesField1[0].rectTransform.pivot=new Vector3(1, 0, 0);
				imagesField1[0].transform.eulerAngles=new Vector3(0, -move, 0);
				
				pos3X = animationBasisX+move+tabletOffsetX+animationWidth;
				pos3Y = animationBasisY+move+tabletOffsetY;
				imagesField3[0].transform.position=new Vector2(pos3X*factor, pos3Y*factor);
				imagesField3[0].transform.eulerAngles=new Vector3(0, move, 0);
				
				pos5X = animationBasisX+move+tabletOffsetX;
				pos5Y = animationBasisY+move+tabletOffsetY;
				imagesField5[0].transform.position=new Vector2(pos5X*factor, pos5Y*factor);
				imagesField5[0].rectTransform.pivot=new Vector3(0, 1, 0);
				imagesField5[0].transform.eulerAngles=new Vector3(move, 0, 0);
				
				pos6X = animationBasisX+move+tabletOffsetX;
				pos6Y = animationBasisY+move+tabletOffsetY+animationWidth;
				imagesField6[0].transform.position=new Vector2(pos6X*factor, pos6Y*factor);
				imagesField6[0].transform.eulerAngles=new Vector3(move, 0, 0);
			}
		}
		if(initPhase==3)
		{
			// Phase 3 (from 270): fields 1 and 3 are parked and field 2 rises from y 358 to 326 as
			// move climbs by 2 up to 32, tilting about x, while field 6 swings from 90 toward 58
			// degrees. No later threshold exists, so this phase continues for as long as the
			// method is called.
			imagesField2[0].rectTransform.pivot=new Vector3(0.5f, 0.5f, 0f);
			imagesField6[0].rectTransform.pivot=new Vector3(0f, 0.5f, 0.5f);
			
			if(move<=30)
				move=move+2;

			imagesField1[0].transform.position=new Vector2(-300f, -300f);
			imagesField3[0].transform.position=new Vector2(-300f, -300f);
			
			pos2X = animationBasisX+88+animationWidth/2+tabletOffsetX;
			pos2Y = 358-move+tabletOffsetY;
			imagesField2[0].transform.position=new Vector3(pos2X*factor, pos2Y*factor, 0);
			imagesField2[0].transform.eulerAngles=new Vector3(move, 0, 0);
			
			imagesField6[0].transform.eulerAngles=new Vector3(90-move, 0, 0);
		}		
		// Used to skip frames for faster computers
		if(AnimeCounter>=90 && initPhase==0)
		{
			// Win thresholds are 90, 180 and 270, and each transition reseeds move at 0.
			initPhase=1;
			move=0;
		}
		if(AnimeCounter>=180 && initPhase==1)
		{			
			// Fields 4 and 7, folded away in phase 1, are parked before the remaining panels fold.
			imagesField4[0].transform.position=new Vector2(-300f, -300f);
			imagesField7[0].transform.position=new Vector2(-300f, -300f);	
			
			initPhase=2;
			move=0;
		}
		if(AnimeCounter>=270 && initPhase==2)
		{
			initPhase=3;
			move=0;
		}
	}

	// *****************************************************
	// Function GameLostAnimation
	// Animation when game lost
	// *****************************************************
	public static void GameLostAnimation(ref Button[] controlButtons, ref Image[] controlImages, ref Image[] imagesField1, ref Image[] imagesField2, ref Image[] imagesField3, ref Image[] imagesField4, ref Image[] imagesField5, ref Image[] imagesField6, ref Image[] imagesField7, ref Image[] imagesSelect, ref Toggle selectTogg, ref Toggle editTogg, ref Image bombe, ref Text Credit, ref Image[] curves, ref Button[] buttonListe,
	                                            ref int AnimeCounter, int hintLevel, bool ReducedMode, ref int[,] field, ref Text[] buttonsField1, ref Text[] buttonsField2, ref Text[] buttonsField3, ref Text[] buttonsField4, ref Text[] buttonsField5, ref Text[] buttonsField6, ref Text[] buttonsField7, ref Text[] buttonsSelect, 
	                                            int tabletOffsetX, int tabletOffsetY)
	{
		if(AnimeCounter==0)
		{
			imagesSelect[0].transform.position=new Vector2(-300f, -300f);
			buttonListe[UndoButtonPointer].gameObject.SetActive(false);
			buttonListe[HintButtonPointer].gameObject.SetActive(false);
			selectTogg.transform.position=new Vector2(-300f, -300f);
			editTogg.transform.position=new Vector2(-300f, -300f);
			int i;
			for(i=1; i<37; i++)
				curves[i].enabled=false;

			// The start-up call also sets the counter to 40, so the idle phase 0 lasts until the
			// counter reaches 90.
			AnimeCounter=40;
			initPhase=0;
			move=0;
		}

		float posX;
		float posY;
		float pos2X;
		float pos2Y;
		float pos3X;
		float pos3Y;
		float pos4X;
		float pos4Y;
		float pos5X;
		float pos5Y;
		float pos6X;
		float pos6Y;
		float pos7X;
		float pos7Y;

		float factor=(float)Screen.width/1280;

		if(initPhase==1)
		{
			// move grows by AnimeSpeed while below 90, ending at 92 (88 < 90).
			if(move<90)
				move=move+AnimeSpeed;

			// Each panel flies off along its own straight line with its own spin, both linear in
			// move. For example, at move 40 field 2 is at (300−80, 182+240) = (220, 422), turned
			// 120 degrees about y.
			posX = animationBasisX-animationWidth+8*move+tabletOffsetX;
			posY = animationBasisY-3*move+tabletOffsetY;
			imagesField1[0].transform.position=new Vector2(posX*factor, posY*factor);
			imagesField1[0].transform.eulerAngles=new Vector3(0, 0, -move);
			
			pos2X = animationBasisX-2*move+tabletOffsetX;
			pos2Y = animationBasisY+6*move+tabletOffsetY;
			imagesField2[0].transform.position=new Vector2(pos2X*factor, pos2Y*factor);
			imagesField2[0].transform.eulerAngles=new Vector3(0, 3*move, 0);
			
			pos3X = animationBasisX+5*move+animationWidth+tabletOffsetX;
			pos3Y = animationBasisY-3*move+tabletOffsetY;
			imagesField3[0].transform.position=new Vector2(pos3X*factor, pos3Y*factor);
			imagesField3[0].transform.eulerAngles=new Vector3(0, -5*move, 0);
			
			pos4X = animationBasisX-5*move+2*animationWidth+tabletOffsetX;
			pos4Y = animationBasisY+10*move+tabletOffsetY;
			imagesField4[0].transform.position=new Vector2(pos4X*factor, pos4Y*factor);
			imagesField4[0].transform.eulerAngles=new Vector3(move, -2*move, 0);
			
			pos5X = animationBasisX+5*move+tabletOffsetX;
			pos5Y = animationBasisY+12*move+tabletOffsetY-animationWidth;
			imagesField5[0].transform.position=new Vector2(pos5X*factor, pos5Y*factor);
			imagesField5[0].transform.eulerAngles=new Vector3(move, move, -4*move);
			
			pos6X = animationBasisX+7*move+tabletOffsetX;
			pos6Y = animationBasisY+5*move+tabletOffsetY+animationWidth;
			imagesField6[0].transform.position=new Vector2(pos6X*factor, pos6Y*factor);
			imagesField6[0].transform.eulerAngles=new Vector3(-3*move, 0, move);
			
			pos7X = animationBasisX-3*move+tabletOffsetX;
			pos7Y = animationBasisY-14*move+tabletOffsetY+2*animationWidth;
			imagesField7[0].transform.position=new Vector2(pos7X*factor, pos7Y*factor);
			imagesField7[0].transform.eulerAngles=new Vector3(0, 0, 3*move);
		}

		// Used to skip frames for faster computers
		if(AnimeCounter>=90 && initPhase==0)
		{
			initPhase=1;
		}
		if(AnimeCounter>=180 && initPhase==1)
		{			
			// At 180 all seven panels are parked, and phase 2 waits until 270.
			imagesField1[0].transform.position=new Vector2(-300f, -300f);
			imagesField2[0].transform.position=new Vector2(-300f, -300f);
			imagesField3[0].transform.position=new Vector2(-300f, -300f);
			imagesField4[0].transform.position=new Vector2(-300f, -300f);
			imagesField5[0].transform.position=new Vector2(-300f, -300f);
			imagesField6[0].transform.position=new Vector2(-300f, -300f);
			imagesField7[0].transform.position=new Vector2(-300f, -300f);
			
			initPhase=2;
		}
		// At 270 the board is rebuilt in the layout chosen by ReducedMode, with rotations cleared.
		// initPhase stays 2, so every later call repeats the rebuild.
		if(AnimeCounter>=270 && initPhase==2)
		{
			// The reduced branch leaves field 7 parked and keeps undo and hint hidden, matching
			// EnableReduce. The normal branch brings them back, showing hint only for hintLevel
			// above 1.
			if(ReducedMode)
			{
				imagesField1[0].transform.position=new Vector2((field1TargetRedX+tabletOffsetX)*factor, (field1TargetRedY+tabletOffsetY)*factor);
				imagesField2[0].transform.position=new Vector2((field2TargetRedX+tabletOffsetX)*factor, (field2TargetRedY+tabletOffsetY)*factor);
				imagesField3[0].transform.position=new Vector2((field3TargetRedX+tabletOffsetX)*factor, (field3TargetRedY+tabletOffsetY)*factor);
				imagesField4[0].transform.position=new Vector2((field4TargetRedX+tabletOffsetX)*factor, (field4TargetRedY+tabletOffsetY)*factor);
				imagesField5[0].transform.position=new Vector2((field5TargetRedX+tabletOffsetX)*factor, (field5TargetRedY+tabletOffsetY)*factor);
				imagesField6[0].transform.position=new Vector2((field6TargetRedX+tabletOffsetX)*factor, (field6TargetRedY+tabletOffsetY)*factor);
				imagesSelect[0].transform.position=new Vector2((selectTargetRedX+tabletOffsetX)*factor, (selectTargetRedY+tabletOffsetY)*factor);
				imagesField1[0].transform.eulerAngles=new Vector3(0, 0, 0);
				imagesField2[0].transform.eulerAngles=new Vector3(0, 0, 0);
				imagesField3[0].transform.eulerAngles=new Vector3(0, 0, 0);
				imagesField4[0].transform.eulerAngles=new Vector3(0, 0, 0);
				imagesField5[0].transform.eulerAngles=new Vector3(0, 0, 0);
				imagesField6[0].transform.eulerAngles=new Vector3(0, 0, 0);
				imagesField7[0].transform.eulerAngles=new Vector3(0, 0, 0);
				imagesField1[0].transform.localScale=new Vector2(bigger, bigger);
				imagesField2[0].transform.localScale=new Vector2(bigger, bigger);
				imagesField3[0].transform.localScale=new Vector2(bigger, bigger);
				imagesField4[0].transform.localScale=new Vector2(bigger, bigger);
				imagesField5[0].transform.localScale=new Vector2(bigger, bigger);
				imagesField5[0].transform.localScale=new Vector2(bigger, bigger);
				imagesField6[0].transform.localScale=new Vector2(bigger, bigger);
				selectTogg.transform.position=new Vector2((ToggleRedX+tabletOffsetX)*factor, (ToggleRedY+tabletOffsetY)*factor);
				editTogg.transform.position=new Vector2((MemoryRedX+tabletOffsetX)*factor, (MemoryRedY+tabletOffsetY)*factor);
			}
			else
			{
				imagesField1[0].transform.position=new Vector2((field1TargetX+tabletOffsetX)*factor, (field1TargetY+tabletOffsetY)*factor);
				imagesField2[0].transform.position=new Vector2((field2TargetX+tabletOffsetX)*factor, (field2TargetY+tabletOffsetY)*factor);
				imagesField3[0].transform.position=new Vector2((field3TargetX+tabletOffsetX)*factor, (field3TargetY+tabletOffsetY)*factor);
				imagesField4[0].transform.position=new Vector2((field4TargetX+tabletOffsetX)*factor, (field4TargetY+tabletOffsetY)*factor);
				imagesField5[0].transform.position=new Vector2((field5TargetX+tabletOffsetX)*factor, (field5TargetY+tabletOffsetY)*factor);
				imagesField6[0].transform.position=new Vector2((field6TargetX+tabletOffsetX)*factor, (field6TargetY+tabletOffsetY)*factor);
				imagesField7[0].transform.position=new Vector2((field7TargetX+tabletOffsetX)*factor, (field7TargetY+tabletOffsetY)*factor);
				imagesSelect[0].transform.position=new Vector2((selectTargetX+tabletOffsetX)*factor, (selectTargetY+tabletOffsetY)*factor);
				imagesField1[0].transform.eulerAngles=new Vector3(0, 0, 0);
				imagesField2[0].transform.eulerAngles=new Vector3(0, 0, 0);
				imagesField3[0].transform.eulerAngles=new Vector3(0, 0, 0);
				imagesField4[0].transform.eulerAngles=new Vector3(0, 0, 0);
				imagesField5[0].transform.eulerAngles=new Vector3(0, 0, 0);
				imagesField6[0].transform.eulerAngles=new Vector3(0, 0, 0);
				imagesField7[0].transform.eulerAngles=new Vector3(0, 0, 0);
				imagesField1[0].transform.localScale=new Vector2(1f, 1f);
				imagesField2[0].transform.localScale=new Vector2(1f, 1f);
				imagesField3[0].transform.localScale=new Vector2(1f, 1f);
				imagesField4[0].transform.localScale=new Vector2(1f, 1f);
				imagesField5[0].transform.localScale=new Vector2(1f, 1f);
				imagesField5[0].transform.localScale=new Vector2(1f, 1f);
				imagesField6[0].transform.localScale=new Vector2(1f, 1f);
				buttonListe[UndoButtonPointer].gameObject.SetActive(true);
				if(hintLevel>1)
					buttonListe[HintButtonPointer].gameObject.SetActive(true);
				selectTogg.transform.position=new Vector2((ToggleX+tabletOffsetX)*factor, (ToggleY+tabletOffsetY)*factor);
				editTogg.transform.position=new Vector2((MemoryX+tabletOffsetX)*factor, (MemoryY+tabletOffsetY)*factor);
			}

			// Only curves 33–36 are re-enabled here; 1–32 keep the disabled state from the
			// start-up call.
			for(int i=33; i<37; i++)
			{
				curves[i].enabled=true;
			}
			// The field grid is passed unchanged to Dots.UnBold, Dots.InitNumbers and then
			// Dots.AllSix, which also receives the selection texts.
			Dots.UnBold(field, buttonsField1, buttonsField2, buttonsField3, buttonsField4, buttonsField5, buttonsField6, buttonsField7, buttonsSelect, imagesField1, imagesField2, imagesField3, imagesField4, imagesField5, imagesField6, imagesField7, imagesSelect);
			Dots.InitNumbers(field, buttonsField1, buttonsField2, buttonsField3, buttonsField4, buttonsField5, buttonsField6, buttonsField7, buttonsSelect);
			Dots.AllSix(field, buttonsSelect);
		}
	}

	/// ***************************************************** 
	/// Function BigAnimation
	/// this function gets called when the mode changes over 
	/// to the enlarged playing field
	/// ***************************************************** 
	public static void BigAnimation(ref Button[] controlButtons, ref Image[] controlImages, ref Image[] imagesField1, ref Image[] imagesField2, ref Image[] imagesField3, ref Image[] imagesField4, ref Image[] imagesField5, ref Image[] imagesField6, ref Image[] imagesField7, ref Image[] imagesSelect, ref Toggle selectTogg, ref Toggle editTogg, ref Image bombe, ref Text Credit, ref Image[] curves, ref Button[] buttonListe,
	                               ref int AnimeCounter, bool firstStart, int tabletOffsetX, int tabletOffsetY)
	{
		// On the start-up call, field 7 is parked on a first start and animated below otherwise.
		// The selection panel, undo, hint, toggles, bombe and Credit are parked, and move is reset
		// to 0.
		if(AnimeCounter==0)
		{
			if(firstStart)
				imagesField7[0].transform.position=new Vector2(-300f, -300f);
			imagesSelect[0].transform.position=new Vector2(-300f, -300f);
			buttonListe[UndoButtonPointer].gameObject.SetActive(false);
			buttonListe[HintButtonPointer].gameObject.SetActive(false);
			selectTogg.transform.position=new Vector2(-300f, -300f);
			editTogg.transform.position=new Vector2(-300f, -300f);
			bombe.transform.position=new Vector2(-300f, -300f);
			Credit.transform.position=new Vector2(-300f, -300f);

			move=0; 
		}
		// move steps from 0 to 88 by AnimeSpeed, including on the start-up call, so the first
		// drawn frame already uses 4.
		if(move+AnimeSpeed<=90)
			move=move+AnimeSpeed;
		
		float posX;
		float posY;
		float pos2X;
		float pos2Y;
		float pos3X;
		float pos3Y;
		float pos4X;
		float pos4Y;
		float pos5X;
		float pos5Y;
		float pos6X;
		float pos6Y;
		float pos7X;
		float pos7Y;

		// factor eases the board scale from 1 toward bigger: move 45 gives 1 + (1/3)·(45/90) ≈
		// 1.167 and move 88 gives ≈ 1.326. Because bigger−1 is a float, the division by 90 is a
		// float division.
		float factor = 1+(bigger-1)*move/90;
		float factor2 = Screen.width/1280f;
		// Field 1 keeps x 122 and field 5 keeps y 4, and every other offset grows by factor−1
		// times the panel's grid steps from that corner. At factor 4/3, for example, field 3's x
		// is 478+2·59.3 ≈ 596.7, near its Red 598.
		posX = animationBasisX+tabletOffsetX-animationWidth;
		posY = tabletOffsetY+animationBasisY*factor;
		imagesField1[0].transform.position=new Vector2(posX*factor2, posY*factor2);

		pos2X = animationBasisX+tabletOffsetX+animationWidth*(factor-1);
		pos2Y = tabletOffsetY+animationBasisY*factor;
		imagesField2[0].transform.position=new Vector2(pos2X*factor2, pos2Y*factor2);
		
		pos3X = animationBasisX+tabletOffsetX+animationWidth+animationWidth*2*(factor-1);
		pos3Y = tabletOffsetY+animationBasisY*factor;
		imagesField3[0].transform.position=new Vector2(pos3X*factor2, pos3Y*factor2);
		
		pos4X = animationBasisX+tabletOffsetX+2*animationWidth+animationWidth*3*(factor-1);
		pos4Y = tabletOffsetY+animationBasisY*factor;
		imagesField4[0].transform.position=new Vector2(pos4X*factor2, pos4Y*factor2);
		
		pos5X = animationBasisX+tabletOffsetX+animationWidth*(factor-1);
		pos5Y = animationBasisY+tabletOffsetY-animationWidth;
		imagesField5[0].transform.position=new Vector2(pos5X*factor2, pos5Y*factor2);
		
		pos6X = animationBasisX+tabletOffsetX+animationWidth*(factor-1);
		pos6Y = animationBasisY+tabletOffsetY+animationWidth+animationWidth*2*(factor-1);
		imagesField6[0].transform.position=new Vector2(pos6X*factor2, pos6Y*factor2);

		// On a non-first start, field 7 rolls out. At move 0 and factor 1 it is at (122+178,
		// 4+3·178) = (300, 538), its normal target; as move grows it drifts right, spins up to
		// 2·move degrees and scales with factor.
		if(!firstStart)
		{
			pos7X = animationBasisX+tabletOffsetX-animationWidth+animationWidth*(1+move/30f)*factor;
			pos7Y = animationBasisY+tabletOffsetY-animationWidth+animationWidth*(3-move/90f)*factor;
			imagesField7[0].transform.position=new Vector2(pos7X*factor2, pos7Y*factor2);
			imagesField7[0].transform.eulerAngles=new Vector3(0, 0, 2*move);
			imagesField7[0].transform.localScale=new Vector2(factor, factor);
		}

		imagesField1[0].transform.localScale=new Vector2(factor, factor);
		imagesField2[0].transform.localScale=new Vector2(factor, factor);
		imagesField3[0].transform.localScale=new Vector2(factor, factor);
		imagesField4[0].transform.localScale=new Vector2(factor, factor);
		imagesField5[0].transform.localScale=new Vector2(factor, factor);
		imagesField5[0].transform.localScale=new Vector2(factor, factor);
		imagesField6[0].transform.localScale=new Vector2(factor, factor);

		//Motion of curves
		float pos1X = (curves1X+tabletOffsetX)*factor2;
		float pos1Y = (curves1Y+tabletOffsetY)*factor2;
		// The second curve corner is scaled about the fixed first one as curves1 +
		// (curves2−curves1)·factor; at 4/3, x = 122 + 355·4/3 ≈ 595.3, near curvesRed2X 598.
		float pos2R =(curves2X-curves1X)*factor+curves1X+tabletOffsetX;
		float pos2T =(curves2Y-curves1Y)*factor+curves1Y+tabletOffsetY;
		pos2X = pos2R*factor2;
		pos2Y = pos2T*factor2;

		curves[1].transform.position=new Vector2(pos1X, pos2Y);
		curves[2].transform.position=new Vector2(pos1X, pos2Y);
		curves[3].transform.position=new Vector2(pos1X, pos2Y);
		curves[4].transform.position=new Vector2(pos1X, pos2Y);
		curves[5].transform.position=new Vector2(pos2X, pos2Y);
		curves[6].transform.position=new Vector2(pos2X, pos2Y);
		curves[7].transform.position=new Vector2(pos2X, pos2Y);
		curves[8].transform.position=new Vector2(pos2X, pos2Y);
		curves[9].transform.position=new Vector2(pos2X, pos1Y);
		curves[10].transform.position=new Vector2(pos2X, pos1Y);
		curves[11].transform.position=new Vector2(pos2X, pos1Y);
		curves[12].transform.position=new Vector2(pos2X, pos1Y);
		curves[13].transform.position=new Vector2(pos1X, pos1Y);
		curves[14].transform.position=new Vector2(pos1X, pos1Y);
		curves[15].transform.position=new Vector2(pos1X, pos1Y);
		curves[16].transform.position=new Vector2(pos1X, pos1Y);
		curves[17].transform.position=new Vector2(pos1X, pos2Y);
		curves[18].transform.position=new Vector2(pos1X, pos2Y);
		curves[19].transform.position=new Vector2(pos1X, pos2Y);
		curves[20].transform.position=new Vector2(pos1X, pos2Y);
		curves[21].transform.position=new Vector2(pos2X, pos2Y);
		curves[22].transform.position=new Vector2(pos2X, pos2Y);
		curves[23].transform.position=new Vector2(pos2X, pos2Y);
		curves[24].transform.position=new Vector2(pos2X, pos2Y);
		curves[25].transform.position=new Vector2(pos2X, pos1Y);
		curves[26].transform.position=new Vector2(pos2X, pos1Y);
		curves[27].transform.position=new Vector2(pos2X, pos1Y);
		curves[28].transform.position=new Vector2(pos2X, pos1Y);
		curves[29].transform.position=new Vector2(pos1X, pos1Y);
		curves[30].transform.position=new Vector2(pos1X, pos1Y);
		curves[31].transform.position=new Vector2(pos1X, pos1Y);
		curves[32].transform.position=new Vector2(pos1X, pos1Y);
		curves[33].transform.position=new Vector2(pos1X, pos2Y);
		curves[34].transform.position=new Vector2(pos2X, pos2Y);
		curves[35].transform.position=new Vector2(pos2X, pos1Y);
		curves[36].transform.position=new Vector2(pos1X, pos1Y);
		for(int i=1; i<37; i++)
		{
			curves[i].transform.localScale=new Vector2(factor, factor);
		}

		// From 90 onward each call ends with EnableReduce, which sets the exact enlarged layout,
		// including parking field 7 again, and switches the reduce controls on.
		if(AnimeCounter >= 90)
		{
			imagesField7[0].transform.position=new Vector2((field7TargetX+tabletOffsetX)*factor2, (field7TargetY+tabletOffsetY)*factor2);
			imagesSelect[0].transform.position=new Vector2((selectTargetX+tabletOffsetX)*factor2, (selectTargetY+tabletOffsetY)*factor2);
			imagesField7[0].transform.eulerAngles=new Vector3(0, 0, 0);
			EnableReduce (ref controlButtons, ref controlImages, ref imagesField1, ref imagesField2, ref imagesField3, ref imagesField4, ref imagesField5, ref imagesField6, ref imagesField7, ref imagesSelect, ref selectTogg, ref editTogg, ref bombe, ref Credit, ref curves, ref buttonListe, tabletOffsetX, tabletOffsetY);
		}
	}

	/// ***************************************************** 
	/// Function SmallAnimation
	/// this function gets called when the mode changes from 
	/// the enlarged playing field over to the normal playing
	/// field
	/// ***************************************************** 
	public static void SmallAnimation(ref Button[] controlButtons, ref Image[] controlImages, ref Image[] imagesField1, ref Image[] imagesField2, ref Image[] imagesField3, ref Image[] imagesField4, ref Image[] imagesField5, ref Image[] imagesField6, ref Image[] imagesField7, ref Image[] imagesSelect, bool gameWon, ref Toggle selectTogg, ref Toggle editTogg, ref Image bombe, ref Text Credit, ref Image[] curves, ref Button[] buttonListe,
	                                  ref int AnimeCounter, int tabletOffsetX, int tabletOffsetY)
	{
		// The start-up call parks the same items as BigAnimation and seeds move at 90, the
		// enlarged end of the motion.
		if(AnimeCounter==0)
		{
			imagesSelect[0].transform.position=new Vector2(-300f, -300f);
			buttonListe[UndoButtonPointer].gameObject.SetActive(false);
			buttonListe[HintButtonPointer].gameObject.SetActive(false);
			selectTogg.transform.position=new Vector2(-300f, -300f);
			editTogg.transform.position=new Vector2(-300f, -300f);
			bombe.transform.position=new Vector2(-300f, -300f);
			Credit.transform.position=new Vector2(-300f, -300f);
			move=90;
		}
		// move runs 90, 86 … 2 and is then clamped to 0, so factor returns to exactly 1.
		if(move>=AnimeSpeed)
			move=move-AnimeSpeed;
		else
			move=0;
	
		float posX;
		float posY;
		float pos2X;
		float pos2Y;
		float pos3X;
		float pos3Y;
		float pos4X;
		float pos4Y;
		float pos5X;
		float pos5Y;
		float pos6X;
		float pos6Y;
		float pos7X;
		float pos7Y;

		float factor2=Screen.width/1280f;
		// factor falls from 4/3 to 1 as move drops, so the positions below retrace BigAnimation's
		// geometry backwards.
		float factor = 1+(bigger-1)*move/90;
		pos7X = animationBasisX+tabletOffsetX+animationWidth*move/30;
		pos7Y = animationBasisY+tabletOffsetY+animationWidth*(2-move/90f);
		imagesField7[0].transform.position=new Vector2(pos7X*factor2, pos7Y*factor2);
		imagesField7[0].transform.eulerAngles=new Vector3(0, 0, 2*move);

		posX = animationBasisX+tabletOffsetX-animationWidth;
		posY = tabletOffsetY+animationBasisY*factor;
		imagesField1[0].transform.position=new Vector2(posX*factor2, posY*factor2);

		pos2X = animationBasisX+tabletOffsetX+animationWidth*(factor-1);
		pos2Y = tabletOffsetY+animationBasisY*factor;
		imagesField2[0].transform.position=new Vector2(pos2X*factor2, pos2Y*factor2);
		
		pos3X = animationBasisX+tabletOffsetX+animationWidth+animationWidth*2*(factor-1);
		pos3Y = tabletOffsetY+animationBasisY*factor;
		imagesField3[0].transform.position=new Vector2(pos3X*factor2, pos3Y*factor2);
		
		pos4X = animationBasisX+tabletOffsetX+2*animationWidth+animationWidth*3*(factor-1);
		pos4Y = tabletOffsetY+animationBasisY*factor;
		imagesField4[0].transform.position=new Vector2(pos4X*factor2, pos4Y*factor2);
		
		pos5X = animationBasisX+tabletOffsetX+animationWidth*(factor-1);
		pos5Y = animationBasisY+tabletOffsetY-animationWidth;
		imagesField5[0].transform.position=new Vector2(pos5X*factor2, pos5Y*factor2);
		
		pos6X = animationBasisX+tabletOffsetX+animationWidth*(factor-1);
		pos6Y = animationBasisY+tabletOffsetY+animationWidth+animationWidth*2*(factor-1);
		imagesField6[0].transform.position=new Vector2(pos6X*factor2, pos6Y*factor2);

		// This placement, with factor applied, is the field 7 position in effect after the call;
		// at move 0 it gives (300, 538).
		pos7X = animationBasisX+tabletOffsetX-animationWidth+animationWidth*(1+move/30f)*factor;
		pos7Y = animationBasisY+tabletOffsetY-animationWidth+animationWidth*(3-move/90f)*factor;
		imagesField7[0].transform.position=new Vector2(pos7X*factor2, pos7Y*factor2);
		imagesField7[0].transform.eulerAngles=new Vector3(0, 0, 2*move);

		imagesField1[0].transform.localScale=new Vector2(factor, factor);
		imagesField2[0].transform.localScale=new Vector2(factor, factor);
		imagesField3[0].transform.localScale=new Vector2(factor, factor);
		imagesField4[0].transform.localScale=new Vector2(factor, factor);
		imagesField5[0].transform.localScale=new Vector2(factor, factor);
		imagesField5[0].transform.localScale=new Vector2(factor, factor);
		imagesField6[0].transform.localScale=new Vector2(factor, factor);
		imagesField7[0].transform.localScale=new Vector2(factor, factor);

		//Motion of curves
		float pos1X = (curves1X+tabletOffsetX)*factor2;
		float pos1Y = (curves1Y+tabletOffsetY)*factor2;
		float pos2R =(curves2X-curves1X)*factor+curves1X+tabletOffsetX;
		float pos2T =(curves2Y-curves1Y)*factor+curves1Y+tabletOffsetY;
		pos2X = pos2R*factor2;
		pos2Y = pos2T*factor2;

		curves[1].transform.position=new Vector2(pos1X, pos2Y);
		curves[2].transform.position=new Vector2(pos1X, pos2Y);
		curves[3].transform.position=new Vector2(pos1X, pos2Y);
		curves[4].transform.position=new Vector2(pos1X, pos2Y);
		curves[5].transform.position=new Vector2(pos2X, pos2Y);
		curves[6].transform.position=new Vector2(pos2X, pos2Y);
		curves[7].transform.position=new Vector2(pos2X, pos2Y);
		curves[8].transform.position=new Vector2(pos2X, pos2Y);
		curves[9].transform.position=new Vector2(pos2X, pos1Y);
		curves[10].transform.position=new Vector2(pos2X, pos1Y);
		curves[11].transform.position=new Vector2(pos2X, pos1Y);
		curves[12].transform.position=new Vector2(pos2X, pos1Y);
		curves[13].transform.position=new Vector2(pos1X, pos1Y);
		curves[14].transform.position=new Vector2(pos1X, pos1Y);
		curves[15].transform.position=new Vector2(pos1X, pos1Y);
		curves[16].transform.position=new Vector2(pos1X, pos1Y);
		curves[17].transform.position=new Vector2(pos1X, pos2Y);
		curves[18].transform.position=new Vector2(pos1X, pos2Y);
		curves[19].transform.position=new Vector2(pos1X, pos2Y);
		curves[20].transform.position=new Vector2(pos1X, pos2Y);
		curves[21].transform.position=new Vector2(pos2X, pos2Y);
		curves[22].transform.position=new Vector2(pos2X, pos2Y);
		curves[23].transform.position=new Vector2(pos2X, pos2Y);
		curves[24].transform.position=new Vector2(pos2X, pos2Y);
		curves[25].transform.position=new Vector2(pos2X, pos1Y);
		curves[26].transform.position=new Vector2(pos2X, pos1Y);
		curves[27].transform.position=new Vector2(pos2X, pos1Y);
		curves[28].transform.position=new Vector2(pos2X, pos1Y);
		curves[29].transform.position=new Vector2(pos1X, pos1Y);
		curves[30].transform.position=new Vector2(pos1X, pos1Y);
		curves[31].transform.position=new Vector2(pos1X, pos1Y);
		curves[32].transform.position=new Vector2(pos1X, pos1Y);
		curves[33].transform.position=new Vector2(pos1X, pos2Y);
		curves[34].transform.position=new Vector2(pos2X, pos2Y);
		curves[35].transform.position=new Vector2(pos2X, pos1Y);
		curves[36].transform.position=new Vector2(pos1X, pos1Y);
		for(int i=1; i<37; i++)
		{
			curves[i].transform.localScale=new Vector2(factor, factor);
		}

		// At 90 or later, all seven fields are snapped to their normal targets and field 7's spin
		// is cleared; scales stay at the last factor.
		if(AnimeCounter >= 90)
		{
			imagesField1[0].transform.position=new Vector2((field1TargetX+tabletOffsetX)*factor2, (field1TargetY+tabletOffsetY)*factor2);
			imagesField2[0].transform.position=new Vector2((field2TargetX+tabletOffsetX)*factor2, (field2TargetY+tabletOffsetY)*factor2);
			imagesField3[0].transform.position=new Vector2((field3TargetX+tabletOffsetX)*factor2, (field3TargetY+tabletOffsetY)*factor2);
			imagesField4[0].transform.position=new Vector2((field4TargetX+tabletOffsetX)*factor2, (field4TargetY+tabletOffsetY)*factor2);
			imagesField5[0].transform.position=new Vector2((field5TargetX+tabletOffsetX)*factor2, (field5TargetY+tabletOffsetY)*factor2);
			imagesField6[0].transform.position=new Vector2((field6TargetX+tabletOffsetX)*factor2, (field6TargetY+tabletOffsetY)*factor2);
			imagesField7[0].transform.position=new Vector2((field7TargetX+tabletOffsetX)*factor2, (field7TargetY+tabletOffsetY)*factor2);
			imagesField7[0].transform.eulerAngles=new Vector3(0, 0, 0);
			// Unless the game is won, the selection panel, undo button, toggles, bombe and Credit
			// return and controlImages[controlInfoImage] (index 0) is enabled. The hint button and
			// the reduce controls are left as they are.
			if(!gameWon)
			{
				imagesSelect[0].transform.position=new Vector2((selectTargetX+tabletOffsetX)*factor2, (selectTargetY+tabletOffsetY)*factor2);
				buttonListe[UndoButtonPointer].gameObject.SetActive(true);
				selectTogg.transform.position=new Vector2((ToggleX+tabletOffsetX)*factor2, (ToggleY+tabletOffsetY)*factor2);
				editTogg.transform.position=new Vector2((MemoryX+tabletOffsetX)*factor2, (MemoryY+tabletOffsetY)*factor2);
				bombe.transform.position=new Vector2((BombeX+tabletOffsetX)*factor2, (BombeY+tabletOffsetY)*factor2);
				Credit.transform.position=new Vector2((CreditX+tabletOffsetX)*factor2, (CreditY+tabletOffsetY)*factor2);
				controlImages[controlInfoImage].enabled = true;
			}
		}
	}
}
