/*
 * Runs a three-sheet level-select screen in Unity. Start sizes the GUITexture elements from the
 * screen size, picks one of two sets of text labels by screen width, and loads saved progress.
 * GetLevelData_1, _2 and _3 copy per-level values from PlayerPrefs into the a and r fields and
 * choose each level button's image from Img; Start calls them once and Update calls them every
 * frame. The left and right swipe buttons move Current_Index between 1 and 3, bring the matching
 * sheet into view and recompute the star total from the r fields. Clicks on a level button set
 * Level and load that level's scene, unless a saved value, a star total or a full-game flag blocks
 * it; Back loads Menu.
 */
using UnityEngine;

/// <summary>
/// Reads and writes isMusic, HighScore, Gold, Level and star but does not declare them, so they
/// come from _baseClass or a type above it.
/// </summary>
public class _LevelSelect : _baseClass {
 
/// <summary>
/// Update places the sheet in view at x = -7.36 and both others at x = -40. Start does not move
/// them, so the scene's own placement holds until the first swipe.
/// </summary>
public GameObject Sheet_1;	
public GameObject Sheet_2;
public GameObject Sheet_3;
	
public GUITexture C1;
public GUITexture C2;
public GUITexture C3;	

/// <summary>
/// Holds which sheet is in view. The swipe guards in Update keep it within 1..3, and Start sets it
/// to 1 to match the stage-1 star total computed there.
/// </summary>
int Current_Index;

/// <summary>
/// Update hit-tests each of these buttons. GetLevelData_1 sets the textures of l1 to l9,
/// GetLevelData_2 sets l10 to l18, and GetLevelData_3 sets l19 to l27, each from its matching a
/// value.
/// </summary>
public GUITexture l1, l2, l3, l4, l5, l6, l7, l8, l9, l10;
public GUITexture l11, l12, l13, l14, l15, l16, l17, l18, l19, l20;
public GUITexture l21, l22, l23, l24, l25, l26, l27; 

/// <summary>
/// Start sizes Stage1 to half the width and 1/18 of the height. It sizes Stage1_Star only when the
/// width is not 1136.
/// </summary>
public GUITexture Stage1, Stage2, Stage3;
public GUITexture Stage1_Star, Stage2_Star, Stage3_Star;  
	
/// <summary>
/// Needs at least 37 entries, because index 36 is read. A saved value of 0 selects Img[0]. For the
/// button at position k (1 to 9) within its group of nine, values 1 to 4 select Img[4*(k-1)+value].
/// For example, l15 is position 6 of l10 to l18, so a15 = 2 selects Img[22].
/// </summary>
public Texture2D[] Img;
	
public AudioClip ClickSound;
public AudioClip UseCoinsSound;

/// <summary>
/// Start sizes all of these except bg from the screen size in one of two ways, depending on whether
/// the width is exactly 1136.
/// </summary>
public GUITexture Back, bg,  ScoreBG, StarBG, GoldBG;
		
/// <summary>
/// Captured once in Start. Every inset is derived from these values, so a later change of screen
/// size does not resize anything.
/// </summary>
float width,height;
/// <summary>
/// Chooses the first "lev" key that ResetLevels clears. Values 1 to 10 are handled, and any other
/// value clears nothing.
/// </summary>
int ResetValue;
/// <summary>
/// Each holds the value read from the key "L" plus the level number. A value of 0 to 4 picks the
/// button image, and for most buttons a value above 0 is what lets a click load the level.
/// </summary>
int a1, a2, a3, a4, a5, a6, a7, a8, a9, a10, a11, a12, a13, a14, a15, a16, a17,
a18, a19, a20, a21, a22, a23, a24, a25, a26, a27;//Saved Data of Each Level

/// <summary>
/// Each holds the value read from the key "r" plus the level number. LevelStarCount_Stage1, _2 and
/// _3 add them into star.
/// </summary>
int r1, r2, r3, r4, r5, r6, r7, r8, r9, r10, r11, r12, r13, r14, r15, r16, r17,
r18, r19, r20, r21, r22, r23, r24, r25, r26, r27;//Saved Data of No. of Stars on Each Level
	
//For 3Gs	
	public GUIText Gold_3gs;
    /// <summary>
    /// The 3gs texts are active when the screen width is 480 or less, and the ipad texts when it is
    /// wider. Update writes the same values to both sets, so whichever set is showing is current.
    /// </summary>
    public GUIText Star_3gs;
//For iPad
	public GUIText Gold_ipad;
    public GUIText Star_ipad;	
//Score
	
	public GUIText Score_3gs;
	/// <summary>
	/// Both show HighScore, which Start reads once from "GameScore". Update rewrites this text
	/// every frame, but the value does not change after Start.
	/// </summary>
	public GUIText Score_ipad;
	
//Swaps
	public GUITexture SwpLeft;
	/// <summary>
	/// SwpLeft lowers Current_Index by one and SwpRight raises it by one, each only while that
	/// keeps the index within 1..3.
	/// </summary>
	public GUITexture SwpRight;
	
	/// <summary>
	/// Runs once when the scene starts. The level data must be read before LevelStarCount_Stage1
	/// runs, because that method only adds up r fields that GetLevelData_1 fills.
	/// </summary>
	void Start () {
            if (isMusic) { audio.Play(); }
            else { audio.Stop(); }
            // Read only here. A score saved while this screen is open does not appear until the
            // scene loads again.
            HighScore = PlayerPrefs.GetInt("GameScore");
            Current_Index = 1;
		
        width = Screen.width;
		height = Screen.height;

        // Picks the label set by width alone. A 480-pixel-wide screen uses the 3gs texts, and a
        // 960-pixel-wide screen uses the ipad texts.
        if (width > 480)
        {
		Gold_ipad.gameObject.SetActiveRecursively(true);	
		Star_ipad.gameObject.SetActiveRecursively(true);	
        Gold_3gs.gameObject.SetActiveRecursively(false);
        Star_3gs.gameObject.SetActiveRecursively(false);
        Score_3gs.gameObject.SetActiveRecursively(false);
		Score_ipad.gameObject.SetActiveRecursively(true);		
	    }
        else
        {
        Gold_ipad.gameObject.SetActiveRecursively(false);	
		Star_ipad.gameObject.SetActiveRecursively(false);			
        Gold_3gs.gameObject.SetActiveRecursively(true);
        Star_3gs.gameObject.SetActiveRecursively(true);
        Score_3gs.gameObject.SetActiveRecursively(true);		
        Score_ipad.gameObject.SetActiveRecursively(false);	
	    }
	
	
            // A width of exactly 1136 resizes only Back, and the other elements keep their scene
            // insets. On 1136 x 640, Back becomes 142 x about 142.2 (1136 / 8 and 640 / 4.5).
            if (width == 1136)
            {
                Back.pixelInset = new Rect(0, 0, width / 8, height / 4.5f);
            }
            else
            {
                // On 1024 x 768 this gives Back about 113.8 x 128 and ScoreBG 256 x about 139.6.
                // The swipe buttons are about 170.7 x 96.
                Back.pixelInset = new Rect(0, 0, width / 9, height / 6);
                ScoreBG.pixelInset = new Rect(0, 0, width / 4, height / 5.5f);
                SwpLeft.pixelInset = new Rect(0, 0, width / 6, height / 8);
                SwpRight.pixelInset = new Rect(0, 0, width / 6, height / 8);
                GoldBG.pixelInset = new Rect(0, 0, width / 4, height / 7);
                StarBG.pixelInset = new Rect(0, 0, width / 4, height / 9);
                Stage1_Star.pixelInset = new Rect(0, 0, width / 4, height / 9);
            }
			
		// Every inset starts at (0, 0), so where each element sits comes from its transform; only
		// its size comes from the screen. bg covers the full screen.
		bg.pixelInset = new Rect(0, 0, width, height);	
		C1.pixelInset = new Rect(0, 0, width/4, height/2.0f);
		
		Stage1.pixelInset = new Rect(0, 0, width/2, height/18);
			
		// Every level button gets the same size, one sixth of the width by 1/3.5 of the height. On
		// 1024 x 768 that is about 170.7 x 219.4.
		l1.pixelInset = new Rect(0, 0, width/6, height/3.5f);
        l2.pixelInset = new Rect(0, 0, width / 6, height / 3.5f);
        l3.pixelInset = new Rect(0, 0, width / 6, height / 3.5f);
        l4.pixelInset = new Rect(0, 0, width / 6, height / 3.5f);
        l5.pixelInset = new Rect(0, 0, width / 6, height / 3.5f);
        l6.pixelInset = new Rect(0, 0, width / 6, height / 3.5f);
        l7.pixelInset = new Rect(0, 0, width / 6, height / 3.5f);
        l8.pixelInset = new Rect(0, 0, width / 6, height / 3.5f);
        l9.pixelInset = new Rect(0, 0, width / 6, height / 3.5f);
        l10.pixelInset = new Rect(0, 0, width / 6, height / 3.5f);
        l11.pixelInset = new Rect(0, 0, width / 6, height / 3.5f);
        l12.pixelInset = new Rect(0, 0, width / 6, height / 3.5f);
        l13.pixelInset = new Rect(0, 0, width / 6, height / 3.5f);
        l14.pixelInset = new Rect(0, 0, width / 6, height / 3.5f);
        l15.pixelInset = new Rect(0, 0, width / 6, height / 3.5f);
        l16.pixelInset = new Rect(0, 0, width / 6, height / 3.5f);
        l17.pixelInset = new Rect(0, 0, width / 6, height / 3.5f);
        l18.pixelInset = new Rect(0, 0, width / 6, height / 3.5f);
        l19.pixelInset = new Rect(0, 0, width / 6, height / 3.5f);
        l20.pixelInset = new Rect(0, 0, width / 6, height / 3.5f);
        l21.pixelInset = new Rect(0, 0, width / 6, height / 3.5f);
        l22.pixelInset = new Rect(0, 0, width / 6, height / 3.5f);
        l23.pixelInset = new Rect(0, 0, width / 6, height / 3.5f);
        l24.pixelInset = new Rect(0, 0, width / 6, height / 3.5f);
        l25.pixelInset = new Rect(0, 0, width / 6, height / 3.5f);
        l26.pixelInset = new Rect(0, 0, width / 6, height / 3.5f);
        l27.pixelInset = new Rect(0, 0, width / 6, height / 3.5f);
        

        GetLevelData_1();
        GetLevelData_2();
        GetLevelData_3();
        CallDemoFunction();
        // Gives the first star total from r1 to r9, which GetLevelData_1 has just loaded. This
        // matches Current_Index = 1 and whatever sheet placement the scene starts with.
        LevelStarCount_Stage1();
        }

        void CallDemoFunction()
        {
        }

        /// <summary>
        /// Runs every frame. It re-reads Gold and all level data from PlayerPrefs so images and
        /// texts follow saved changes, then handles at most one new press. The star text is written
        /// at the end of every frame.
        /// </summary>
        void Update () 
	    {
            Gold = PlayerPrefs.GetInt("Gold");
            Gold_3gs.text = "" + Gold;
            Gold_ipad.text = "" + Gold;
            Score_3gs.text = "" + HighScore;
            Score_ipad.text = "" + HighScore;
            // These calls refresh the r fields every frame, but star is not recomputed here. The
            // shown total changes only when a swipe calls a LevelStarCount method.
            GetLevelData_1();
            GetLevelData_2();
            GetLevelData_3();

            // True only in the frame the primary button is pressed. Every button below is tested
            // against the same position, so the checks run in order and overlapping buttons would
            // all react.
            if (Input.GetMouseButtonDown(0))
            {
                Vector3 Pos = Input.mousePosition;
                if (SwpLeft.HitTest(Pos))
                {
                    // At index 1 a left press does nothing, and no sound plays.
                    if (Current_Index > 1)
                    {
                        audio.PlayOneShot(ClickSound);
                        Current_Index -= 1;
                        // Maps the new index to a sheet: 3 to Sheet_3, 2 to Sheet_2 and 1 to
                        // Sheet_1. The chosen sheet moves into view, the others move to x = -40,
                        // and the matching LevelStarCount method sums every stage up to that
                        // sheet. For example, going left from 3 to 2 shows Sheet_2 and sets star
                        // to the sum of r1 to r18.
                        if (Current_Index > 2)
                        {
                            // Zeroed first, then overwritten by the LevelStarCount call at the end
                            // of this branch.
                            star = 0;
                            Sheet_3.transform.position = new Vector3(-7.36f, 2, -25);
                            Sheet_2.transform.position= new Vector3(-40, 2, -25);
                            Sheet_1.transform.position= new Vector3(-40, 2, -25);
                            
                            LevelStarCount_Stage3();
                        }
                        else if (Current_Index > 1)
                        {
                            star = 0;
                            Sheet_2.transform.position = new Vector3(-7.36f, 2, -25);
                            Sheet_3.transform.position = new Vector3(-40, 2, -25);
                            Sheet_1.transform.position = new Vector3(-40, 2, -25);
                            
                            LevelStarCount_Stage2();
                        }
                        else if (Current_Index > 0)
                        {
                            star = 0;
                            Sheet_1.transform.position = new Vector3(-7.36f, 2, -25);
                            Sheet_2.transform.position = new Vector3(-40, 2, -25);
                            Sheet_3.transform.position = new Vector3(-40, 2, -25);
                            
                            LevelStarCount_Stage1();
                        }
                    }
                }
                if (SwpRight.HitTest(Pos))
                {
                    // At index 3 a right press does nothing. Going right from 1 to 2 takes the
                    // Sheet_2 branch below.
                    if (Current_Index < 3)
                    {
                        audio.PlayOneShot(ClickSound);
                        Current_Index += 1;
                        if (Current_Index > 2)
                        {
                            star = 0;
                            Sheet_3.transform.position = new Vector3(-7.36f, 2, -25);
                            Sheet_2.transform.position = new Vector3(-40, 2, -25);
                            Sheet_1.transform.position = new Vector3(-40, 2, -25);
                            
                            LevelStarCount_Stage3();
                        }
                        else if (Current_Index > 1)
                        {
                            star = 0;
                            Sheet_2.transform.position = new Vector3(-7.36f, 2, -25);
                            Sheet_3.transform.position = new Vector3(-40, 2, -25);
                            Sheet_1.transform.position = new Vector3(-40, 2, -25);
                            
                            LevelStarCount_Stage2();
                        }
                        else if (Current_Index > 0)
                        {
                            star = 0;
                            Sheet_1.transform.position = new Vector3(-7.36f, 2, -25);
                            Sheet_2.transform.position = new Vector3(-40, 2, -25);
                            Sheet_3.transform.position = new Vector3(-40, 2, -25);
                            
                            LevelStarCount_Stage1();
                        }
                    }
                }
                
                // l1 has no lock check, so a press always plays the sound, sets Level to 1 and
                // loads Level1.
                if (l1.HitTest(Pos))
                {
                    audio.PlayOneShot(ClickSound);
                    Level = 1;
                    Application.LoadLevel("Level1");
                }
                // Opens only when the saved value is above 0. Otherwise the press does nothing,
                // with no sound or feedback; the same pattern repeats for the plain buttons below.
                if (l2.HitTest(Pos))
                {
                    if (a2 > 0)
                    {
                        audio.PlayOneShot(ClickSound);
                        Level = 2;
                        Application.LoadLevel("Level2");
                    }
                }
                if (l3.HitTest(Pos))
                {
                    if (a3 > 0)
                    {
                        audio.PlayOneShot(ClickSound);
                        Level = 3;
                        Application.LoadLevel("Level3");
                    }
                }
                if (l4.HitTest(Pos))
                {
                    if (a4 > 0)
                    {
                        // Also needs "FullGame" above 1. A stored 0 or 1, or a missing key, which
                        // GetInt reads as 0, keeps level 4 closed even when a4 is above 0.
                        if (PlayerPrefs.GetInt("FullGame") > 1)
                        {
                            audio.PlayOneShot(ClickSound);
                            Level = 4;
                            Application.LoadLevel("Level4");
                        }
                    }
                }
                if (l5.HitTest(Pos))
                {
                    if (a5 > 0)
                    {
                        audio.PlayOneShot(ClickSound);
                        Level = 5;
                        Application.LoadLevel("Level5");
                    }
                }
                if (l6.HitTest(Pos))
                {
                    if (a6 > 0)
                    {
                        audio.PlayOneShot(ClickSound);
                        Level = 6;
                        Application.LoadLevel("Level6");
                    }
                }
                if (l7.HitTest(Pos))
                {
                    if (a7 > 0)
                    {
                        audio.PlayOneShot(ClickSound);
                        Level = 7;
                        Application.LoadLevel("Level7");
                    }
                }
                if (l8.HitTest(Pos))
                {
                    if (a8 > 0)
                    {
                        audio.PlayOneShot(ClickSound);
                        Level = 8;
                        Application.LoadLevel("Level8");
                    }
                }
                if (l9.HitTest(Pos))
                {
                    if (a9 > 0)
                    {
                        audio.PlayOneShot(ClickSound);
                        Level = 9;
                        Application.LoadLevel("Level9");
                    }
                }
                // Checks the current star total instead of a10; it passes at 24 stars or more.
                // star holds the total for the sheet last selected, so the same saved stars can
                // pass or fail depending on which sheet is in view. With Sheet_1 in view and r1 to
                // r9 adding to 24, it passes.
                if (l10.HitTest(Pos))
                {
                    if (star > 23)
                    {
                        audio.PlayOneShot(ClickSound);
                        Level = 10;
                        Application.LoadLevel("Level10");
                    }
                    else
                    {
                        // The failing path loads the "NoEnoughStar" scene and plays no click
                        // sound.
                        Application.LoadLevel("NoEnoughStar");
                    }
                }
                if (l11.HitTest(Pos))
                {
                    if (a11 > 0)
                    {
                        audio.PlayOneShot(ClickSound);
                        Level = 11;
                        Application.LoadLevel("Level11");
                    }
                }
                if (l12.HitTest(Pos))
                {
                    if (a12 > 0)
                    {
                        audio.PlayOneShot(ClickSound);
                        Level = 12;
                        Application.LoadLevel("Level12");
                    }
                }
                if (l13.HitTest(Pos))
                {
                    if (a13 > 0)
                    {
                        audio.PlayOneShot(ClickSound);
                        Level = 13;
                        Application.LoadLevel("Level13");
                    }
                }
                if (l14.HitTest(Pos))
                {
                    if (a14 > 0)
                    {
                        audio.PlayOneShot(ClickSound);
                        Level = 14;
                        Application.LoadLevel("Level14");
                    }
                }
                if (l15.HitTest(Pos))
                {
                    if (a15 > 0)
                    {
                        audio.PlayOneShot(ClickSound);
                        Level = 15;
                        Application.LoadLevel("Level15");
                    }
                }
                if (l16.HitTest(Pos))
                {
                    if (a16 > 0)
                    {
                        audio.PlayOneShot(ClickSound);
                        Level = 16;
                        Application.LoadLevel("Level16");
                    }
                }
                if (l17.HitTest(Pos))
                {
                    if (a17 > 0)
                    {
                        audio.PlayOneShot(ClickSound);
                        Level = 17;
                        Application.LoadLevel("Level17");
                    }
                }
                if (l18.HitTest(Pos))
                {
                    if (a18 > 0)
                    {
                        audio.PlayOneShot(ClickSound);
                        Level = 18;
                        Application.LoadLevel("Level18");
                    }
                }
                // Needs a current star total of at least 48, under the same sheet-dependent total
                // as l10. Anything less loads "NoEnoughStar".
                if (l19.HitTest(Pos))
                {
                    if (star > 47)
                    {
                        audio.PlayOneShot(ClickSound);
                        Level = 19;
                        Application.LoadLevel("Level19");
                    }
                    else
                    {
                        Application.LoadLevel("NoEnoughStar");
                    }
                }
                if (l20.HitTest(Pos))
                {
                    if (a20 > 0)
                    {
                        audio.PlayOneShot(ClickSound);
                        Level = 20;
                        Application.LoadLevel("Level20");
                    }
                }
                if (l21.HitTest(Pos))
                {
                    if (a21 > 0)
                    {
                        audio.PlayOneShot(ClickSound);
                        Level = 21;
                        Application.LoadLevel("Level21");
                    }
                }
                if (l22.HitTest(Pos))
                {
                    if (a22 > 0)
                    {
                        audio.PlayOneShot(ClickSound);
                        Level = 22;
                        Application.LoadLevel("Level22");
                    }
                }
                if (l23.HitTest(Pos))
                {
                    if (a23 > 0)
                    {
                        audio.PlayOneShot(ClickSound);
                        Level = 23;
                        Application.LoadLevel("Level23");
                    }
                }
                if (l24.HitTest(Pos))
                {
                    if (a24 > 0)
                    {
                        audio.PlayOneShot(ClickSound);
                        Level = 24;
                        Application.LoadLevel("Level24");
                    }
                }
                if (l25.HitTest(Pos))
                {
                    if (a25 > 0)
                    {
                        audio.PlayOneShot(ClickSound);
                        Level = 25;
                        Application.LoadLevel("Level25");
                    }
                }
                if (l26.HitTest(Pos))
                {
                    if (a26 > 0)
                    {
                        audio.PlayOneShot(ClickSound);
                        Level = 26;
                        Application.LoadLevel("Level26");
                    }
                }
                if (l27.HitTest(Pos))
                {
                    if (a27 > 0)
                    {
                        audio.PlayOneShot(ClickSound);
                        Level = 27;
                        Application.LoadLevel("Level27");
                    }
                }
                // Back is never locked. It plays the click and loads Menu.
                if (Back.HitTest(Pos))
                {
                    audio.PlayOneShot(ClickSound);
                    Application.LoadLevel("Menu");
                }
            }
            // The star text is refreshed every frame, after any sheet change above. A negative
            // total shows as 0.
            if (star < 0)
            {
                Star_3gs.text = "0";
                Star_ipad.text = "0";
            }
            else
            {
                Star_3gs.text = "" + star;
                Star_ipad.text = "" + star;
            }

        }
	/// <summary>
	/// Reads L1 to L9 and r1 to r9, then sets the textures of l1 to l9 by the image pattern
	/// described at Img. A saved value outside 0 to 4 matches no case and leaves that button's
	/// texture unchanged.
	/// </summary>
	void GetLevelData_1()
	{
		a1 = PlayerPrefs.GetInt("L1");
		a2 = PlayerPrefs.GetInt("L2");
		a3 = PlayerPrefs.GetInt("L3");
		a4 = PlayerPrefs.GetInt("L4");
		a5 = PlayerPrefs.GetInt("L5");
		a6 = PlayerPrefs.GetInt("L6");
		a7 = PlayerPrefs.GetInt("L7");
		a8 = PlayerPrefs.GetInt("L8");
		a9 = PlayerPrefs.GetInt("L9");
		
		r1 = PlayerPrefs.GetInt("r1");	
		r2 = PlayerPrefs.GetInt("r2");	
		r3 = PlayerPrefs.GetInt("r3");	
		r4 = PlayerPrefs.GetInt("r4");		
		r5 = PlayerPrefs.GetInt("r5");		
		r6 = PlayerPrefs.GetInt("r6");		
		r7 = PlayerPrefs.GetInt("r7");		
		r8 = PlayerPrefs.GetInt("r8");		
		r9 = PlayerPrefs.GetInt("r9");
		
		
		// l1 has no case 0, so an a1 of 0 leaves l1 with the texture it already has instead of
		// Img[0].
		switch (a1)
		{
		case 1:	l1.texture = Img[1]; break;
		case 2:	l1.texture = Img[2]; break;
		case 3:	l1.texture = Img[3]; break;
		case 4:	l1.texture = Img[4]; break;
		}
		
		switch (a2)
		{
		case 0:	l2.texture = Img[0]; break;	
		case 1:	l2.texture = Img[5]; break;
		case 2:	l2.texture = Img[6]; break;
		case 3:	l2.texture = Img[7]; break;
		case 4:	l2.texture = Img[8]; break;
		}
			
		switch (a3)
		{
		case 0:	l3.texture = Img[0]; break;
		case 1:	l3.texture = Img[9]; break;	
		case 2:	l3.texture = Img[10]; break;
		case 3:	l3.texture = Img[11]; break;
		case 4:	l3.texture = Img[12]; break;
		}
		
		switch (a4)
		{
		case 0:	l4.texture = Img[0]; break;	
		case 1:	l4.texture = Img[13]; break;
		case 2:	l4.texture = Img[14]; break;
		case 3:	l4.texture = Img[15]; break;
		case 4:	l4.texture = Img[16]; break;
		}
		
		switch (a5)
		{
		case 0:	l5.texture = Img[0]; break;
		case 1:	l5.texture = Img[17]; break;	
		case 2:	l5.texture = Img[18]; break;
		case 3:	l5.texture = Img[19]; break;
		case 4:	l5.texture = Img[20]; break;
		}
		
		switch (a6)
		{
		case 0:	l6.texture = Img[0]; break;	
		case 1:	l6.texture = Img[21]; break;
		case 2:	l6.texture = Img[22]; break;
		case 3:	l6.texture = Img[23]; break;
		case 4:	l6.texture = Img[24]; break;
		}
		
		switch (a7)
		{
		case 0:	l7.texture = Img[0]; break;	
		case 1:	l7.texture = Img[25]; break;
		case 2:	l7.texture = Img[26]; break;
		case 3:	l7.texture = Img[27]; break;
		case 4:	l7.texture = Img[28]; break;
		}
		
		switch (a8)
		{
		case 0:	l8.texture = Img[0]; break;	
		case 1:	l8.texture = Img[29]; break;
		case 2:	l8.texture = Img[30]; break;
		case 3:	l8.texture = Img[31]; break;
		case 4:	l8.texture = Img[32]; break;
		}
		
		switch (a9)
		{
		case 0:	l9.texture = Img[0]; break;	
		case 1:	l9.texture = Img[33]; break;
		case 2:	l9.texture = Img[34]; break;
		case 3:	l9.texture = Img[35]; break;
		case 4:	l9.texture = Img[36]; break;
		}
	}
	
		
	/// <summary>
	/// Reads r1 to r9 again along with r10 to r18, so after this call alone LevelStarCount_Stage2
	/// has all 18 values it adds.
	/// </summary>
	void GetLevelData_2()
	{
		a10 = PlayerPrefs.GetInt("L10");
		a11 = PlayerPrefs.GetInt("L11");
		a12 = PlayerPrefs.GetInt("L12");
		a13 = PlayerPrefs.GetInt("L13");
		a14 = PlayerPrefs.GetInt("L14");
		a15 = PlayerPrefs.GetInt("L15");
		a16 = PlayerPrefs.GetInt("L16");
		a17 = PlayerPrefs.GetInt("L17");
		a18 = PlayerPrefs.GetInt("L18");
			
		r1 = PlayerPrefs.GetInt("r1");	
		r2 = PlayerPrefs.GetInt("r2");	
		r3 = PlayerPrefs.GetInt("r3");	
		r4 = PlayerPrefs.GetInt("r4");		
		r5 = PlayerPrefs.GetInt("r5");		
		r6 = PlayerPrefs.GetInt("r6");		
		r7 = PlayerPrefs.GetInt("r7");		
		r8 = PlayerPrefs.GetInt("r8");		
		r9 = PlayerPrefs.GetInt("r9");
		
		r10 = PlayerPrefs.GetInt("r10");	
		r11 = PlayerPrefs.GetInt("r11");	
		r12 = PlayerPrefs.GetInt("r12");	
		r13 = PlayerPrefs.GetInt("r13");		
		r14 = PlayerPrefs.GetInt("r14");		
		r15 = PlayerPrefs.GetInt("r15");		
		r16 = PlayerPrefs.GetInt("r16");		
		r17 = PlayerPrefs.GetInt("r17");		
		r18 = PlayerPrefs.GetInt("r18");
		
		// The image pattern starts again for the second group: l10 uses the same Img slots as l1,
		// so an a10 of 3 selects Img[3]. Unlike l1, l10 also has a case for 0.
		switch (a10)
		{
		case 0:	l10.texture = Img[0]; break;	
		case 1:	l10.texture = Img[1]; break;
		case 2:	l10.texture = Img[2]; break;
		case 3:	l10.texture = Img[3]; break;
		case 4:	l10.texture = Img[4]; break;
		}
		
		switch (a11)
		{
		case 0:	l11.texture = Img[0]; break;	
		case 1:	l11.texture = Img[5]; break;
		case 2:	l11.texture = Img[6]; break;
		case 3:	l11.texture = Img[7]; break;
		case 4:	l11.texture = Img[8]; break;
		}
			
		switch (a12)
		{
		case 0:	l12.texture = Img[0]; break;
		case 1:	l12.texture = Img[9]; break;	
		case 2:	l12.texture = Img[10]; break;
		case 3:	l12.texture = Img[11]; break;
		case 4:	l12.texture = Img[12]; break;
		}
		
		switch (a13)
		{
		case 0:	l13.texture = Img[0]; break;	
		case 1:	l13.texture = Img[13]; break;
		case 2:	l13.texture = Img[14]; break;
		case 3:	l13.texture = Img[15]; break;
		case 4:	l13.texture = Img[16]; break;
		}
		
		switch (a14)
		{
		case 0:	l14.texture = Img[0]; break;
		case 1:	l14.texture = Img[17]; break;	
		case 2:	l14.texture = Img[18]; break;
		case 3:	l14.texture = Img[19]; break;
		case 4:	l14.texture = Img[20]; break;
		}
		
		switch (a15)
		{
		case 0:	l15.texture = Img[0]; break;	
		case 1:	l15.texture = Img[21]; break;
		case 2:	l15.texture = Img[22]; break;
		case 3:	l15.texture = Img[23]; break;
		case 4:	l15.texture = Img[24]; break;
		}
		
		switch (a16)
		{
		case 0:	l16.texture = Img[0]; break;	
		case 1:	l16.texture = Img[25]; break;
		case 2:	l16.texture = Img[26]; break;
		case 3:	l16.texture = Img[27]; break;
		case 4:	l16.texture = Img[28]; break;
		}
		
		switch (a17)
		{
		case 0:	l17.texture = Img[0]; break;	
		case 1:	l17.texture = Img[29]; break;
		case 2:	l17.texture = Img[30]; break;
		case 3:	l17.texture = Img[31]; break;
		case 4:	l17.texture = Img[32]; break;
		}
		
		switch (a18)
		{
		case 0:	l18.texture = Img[0]; break;	
		case 1:	l18.texture = Img[33]; break;
		case 2:	l18.texture = Img[34]; break;
		case 3:	l18.texture = Img[35]; break;
		case 4:	l18.texture = Img[36]; break;
		}
	}
	
	/// <summary>
	/// Reads every r value, r1 to r27, so LevelStarCount_Stage3 needs only this call. It also reads
	/// L19 to L27 for the third group of buttons, which again uses Img slots 0 to 36 from the
	/// start.
	/// </summary>
	void GetLevelData_3()
	{
		a19 = PlayerPrefs.GetInt("L19");
		a20 = PlayerPrefs.GetInt("L20");
		a21 = PlayerPrefs.GetInt("L21");
		a22 = PlayerPrefs.GetInt("L22");
		a23 = PlayerPrefs.GetInt("L23");
		a24 = PlayerPrefs.GetInt("L24");
		a25 = PlayerPrefs.GetInt("L25");
		a26 = PlayerPrefs.GetInt("L26");
		a27 = PlayerPrefs.GetInt("L27");
		
		r1 = PlayerPrefs.GetInt("r1");	
		r2 = PlayerPrefs.GetInt("r2");	
		r3 = PlayerPrefs.GetInt("r3");	
		r4 = PlayerPrefs.GetInt("r4");		
		r5 = PlayerPrefs.GetInt("r5");		
		r6 = PlayerPrefs.GetInt("r6");		
		r7 = PlayerPrefs.GetInt("r7");		
		r8 = PlayerPrefs.GetInt("r8");		
		r9 = PlayerPrefs.GetInt("r9");
		
		r10 = PlayerPrefs.GetInt("r10");	
		r11 = PlayerPrefs.GetInt("r11");	
		r12 = PlayerPrefs.GetInt("r12");	
		r13 = PlayerPrefs.GetInt("r13");		
		r14 = PlayerPrefs.GetInt("r14");		
		r15 = PlayerPrefs.GetInt("r15");		
		r16 = PlayerPrefs.GetInt("r16");		
		r17 = PlayerPrefs.GetInt("r17");		
		r18 = PlayerPrefs.GetInt("r18");
		
		r19 = PlayerPrefs.GetInt("r19");	
		r20 = PlayerPrefs.GetInt("r20");	
		r21 = PlayerPrefs.GetInt("r21");	
		r22 = PlayerPrefs.GetInt("r22");		
		r23 = PlayerPrefs.GetInt("r23");		
		r24 = PlayerPrefs.GetInt("r24");		
		r25 = PlayerPrefs.GetInt("r25");		
		r26 = PlayerPrefs.GetInt("r26");		
		r27 = PlayerPrefs.GetInt("r27");
		
		switch (a19)
		{
		case 0:	l19.texture = Img[0]; break;	
		case 1:	l19.texture = Img[1]; break;
		case 2:	l19.texture = Img[2]; break;
		case 3:	l19.texture = Img[3]; break;
		case 4:	l19.texture = Img[4]; break;
		}
		
		switch (a20)
		{
		case 0:	l20.texture = Img[0]; break;	
		case 1:	l20.texture = Img[5]; break;
		case 2:	l20.texture = Img[6]; break;
		case 3:	l20.texture = Img[7]; break;
		case 4:	l20.texture = Img[8]; break;
		}
			
		switch (a21)
		{
		case 0:	l21.texture = Img[0]; break;
		case 1:	l21.texture = Img[9]; break;	
		case 2:	l21.texture = Img[10]; break;
		case 3:	l21.texture = Img[11]; break;
		case 4:	l21.texture = Img[12]; break;
		}
		
		switch (a22)
		{
		case 0:	l22.texture = Img[0]; break;	
		case 1:	l22.texture = Img[13]; break;
		case 2:	l22.texture = Img[14]; break;
		case 3:	l22.texture = Img[15]; break;
		case 4:	l22.texture = Img[16]; break;
		}
		
		switch (a23)
		{
		case 0:	l23.texture = Img[0]; break;
		case 1:	l23.texture = Img[17]; break;	
		case 2:	l23.texture = Img[18]; break;
		case 3:	l23.texture = Img[19]; break;
		case 4:	l23.texture = Img[20]; break;
		}
		
		switch (a24)
		{
		case 0:	l24.texture = Img[0]; break;	
		case 1:	l24.texture = Img[21]; break;
		case 2:	l24.texture = Img[22]; break;
		case 3:	l24.texture = Img[23]; break;
		case 4:	l24.texture = Img[24]; break;
		}
		
		switch (a25)
		{
		case 0:	l25.texture = Img[0]; break;	
		case 1:	l25.texture = Img[25]; break;
		case 2:	l25.texture = Img[26]; break;
		case 3:	l25.texture = Img[27]; break;
		case 4:	l25.texture = Img[28]; break;
		}
		
		switch (a26)
		{
		case 0:	l26.texture = Img[0]; break;	
		case 1:	l26.texture = Img[29]; break;
		case 2:	l26.texture = Img[30]; break;
		case 3:	l26.texture = Img[31]; break;
		case 4:	l26.texture = Img[32]; break;
		}
		
		switch (a27)
		{
		case 0:	l27.texture = Img[0]; break;	
		case 1:	l27.texture = Img[33]; break;
		case 2:	l27.texture = Img[34]; break;
		case 3:	l27.texture = Img[35]; break;
		case 4:	l27.texture = Img[36]; break;
		}
	}
	
	/// <summary>
	/// For ResetValue n from 1 to 10, sets every key from "lev" plus n up to "lev10" to 0.
	/// ResetValue 7 clears lev7, lev8, lev9 and lev10. These "lev" keys are separate from the "L"
	/// keys that the GetLevelData methods read.
	/// </summary>
	void ResetLevels()
	{
		switch (ResetValue)
		{	
		case 1:
		PlayerPrefs.SetInt("lev1", 0);
		PlayerPrefs.SetInt("lev2", 0);
		PlayerPrefs.SetInt("lev3", 0);
		PlayerPrefs.SetInt("lev4", 0);
		PlayerPrefs.SetInt("lev5", 0);
		PlayerPrefs.SetInt("lev6", 0);
		PlayerPrefs.SetInt("lev7", 0);
		PlayerPrefs.SetInt("lev8", 0);
		PlayerPrefs.SetInt("lev9", 0);
		PlayerPrefs.SetInt("lev10", 0);
		break;	
			
		case 2:
		PlayerPrefs.SetInt("lev2", 0);
		PlayerPrefs.SetInt("lev3", 0);
		PlayerPrefs.SetInt("lev4", 0);
		PlayerPrefs.SetInt("lev5", 0);
		PlayerPrefs.SetInt("lev6", 0);
		PlayerPrefs.SetInt("lev7", 0);
		PlayerPrefs.SetInt("lev8", 0);
		PlayerPrefs.SetInt("lev9", 0);
		PlayerPrefs.SetInt("lev10", 0);	
		break;
			
		case 3:
		PlayerPrefs.SetInt("lev3", 0);
		PlayerPrefs.SetInt("lev4", 0);
		PlayerPrefs.SetInt("lev5", 0);
		PlayerPrefs.SetInt("lev6", 0);
		PlayerPrefs.SetInt("lev7", 0);
		PlayerPrefs.SetInt("lev8", 0);
		PlayerPrefs.SetInt("lev9", 0);
		PlayerPrefs.SetInt("lev10", 0);	
		break;
			
		case 4:
		PlayerPrefs.SetInt("lev4", 0);
		PlayerPrefs.SetInt("lev5", 0);
		PlayerPrefs.SetInt("lev6", 0);
		PlayerPrefs.SetInt("lev7", 0);
		PlayerPrefs.SetInt("lev8", 0);
		PlayerPrefs.SetInt("lev9", 0);
		PlayerPrefs.SetInt("lev10", 0);		
		break;
			
		case 5:
		PlayerPrefs.SetInt("lev5", 0);
		PlayerPrefs.SetInt("lev6", 0);
		PlayerPrefs.SetInt("lev7", 0);
		PlayerPrefs.SetInt("lev8", 0);
		PlayerPrefs.SetInt("lev9", 0);
		PlayerPrefs.SetInt("lev10", 0);
		break;	
			
		case 6:
		PlayerPrefs.SetInt("lev6", 0);
		PlayerPrefs.SetInt("lev7", 0);
		PlayerPrefs.SetInt("lev8", 0);
		PlayerPrefs.SetInt("lev9", 0);
		PlayerPrefs.SetInt("lev10", 0);	
		break;
			
		case 7:
		PlayerPrefs.SetInt("lev7", 0);
		PlayerPrefs.SetInt("lev8", 0);
		PlayerPrefs.SetInt("lev9", 0);
		PlayerPrefs.SetInt("lev10", 0);	
		break;
			
		case 8:
		PlayerPrefs.SetInt("lev8", 0);
		PlayerPrefs.SetInt("lev9", 0);
		PlayerPrefs.SetInt("lev10", 0);	
		break;
			
		case 9:
		PlayerPrefs.SetInt("lev9", 0);
		PlayerPrefs.SetInt("lev10", 0);	
		break;
			
		case 10:
		PlayerPrefs.SetInt("lev10", 0);	
		break;
		}
	}
	
	/// <summary>
	/// Adds only r1 to r9, with no clamping. A negative sum is stored as is, and Update only shows
	/// it as 0.
	/// </summary>
	void LevelStarCount_Stage1()
	{
		star = r1 + r2 + r3 + r4 + r5 + r6 + r7 + r8 + r9;
	}
	
	/// <summary>
	/// Adds r1 to r18. These values are loaded by GetLevelData_2 or GetLevelData_3, not by
	/// GetLevelData_1 alone.
	/// </summary>
	void LevelStarCount_Stage2()
	{
		star = r1 + r2 + r3 + r4 + r5 + r6 + r7 + r8 + r9
			+ r10 + r11 + r12 + r13 + r14 + r15 + r16 + r17 + r18;
	}
	
	/// <summary>
	/// Adds all 27 r values. If every one were 2, star would be 54, which is enough for both the
	/// l10 check (24 or more) and the l19 check (48 or more).
	/// </summary>
	void LevelStarCount_Stage3()
	{
		star = r1 + r2 + r3 + r4 + r5 + r6 + r7 + r8 + r9
			+ r10 + r11 + r12 + r13 + r14 + r15 + r16 + r17 + r18
			+ r19 + r20 + r21 + r22 + r23 + r24 + r25 + r26 + r27;
	}
}
