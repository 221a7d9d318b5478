/*
 * Runs a boss fight as a timed sequence of phases, advanced once per frame by Update. Each phase
 * method plays its dialogue clip once, switches cameras, spawns enemy waves from prefab fields at
 * fixed spawn points, counts its own timer down by Time.deltaTime and sets the next phase when
 * that timer drops below zero. Update tests each phase with separate if statements in enum order,
 * so a phase that ends hands over to the next one within the same frame. A death signalled through
 * the static playerKingDeadFlag is handled before that dispatch: the board is cleared, the current
 * phase's wave flags and timer are reset and the player is spawned again. Shared state goes out
 * through this class's static fields and through static fields it writes on tentSpin, djmass,
 * panUp and PawnAI_Try2.
 */
using UnityEngine;

/// <summary>
/// Needs an AudioSource on the same GameObject, because every phase fetches it with GetComponent to
/// swap and play clips.
/// </summary>
public class GameManagerScript : MonoBehaviour
{
	/// <summary>
	/// Frames left before phase five picks another camera; Start sets it to 3 and only phase five
	/// decrements it.
	/// </summary>
	int holdFrameCounter;
	/// <summary>
	/// Each flag is true until its phase has played its clip; the phase clears its own flag so the
	/// clip starts only on that phase's first frame.
	/// </summary>
	bool playAudioFlagPhase2, playAudioFlagPhase3, playAudioFlagPhase4, playAudioFlagPhase5, playAudioFlagPhase6, playAudioFlagPhase7;
	GameObject currentBoss;

	/// <summary>
	/// Phases run in declaration order, and Update's dispatch tests them in the same order, so a
	/// transition falls through to the next phase's method in the same frame.
	/// </summary>
	enum Phase
	{
		KnightBlahBlah, SpawnPawn, Pawns, PawnsRooksBishops, WhyWontYouJustFreakinDie, ThrowPiecesTantrum, WaitForHeadSquish, RollCredits
	}

	/// <summary>
	/// Set true only while phase five runs and false at the end of phase six and during phase
	/// seven; Start resets it because static fields keep their values across scene loads.
	/// </summary>
	public static bool theFireRises;
	/// <summary>
	/// Animation code set by the phases: 1 from Start and while phase two has 5 s or more left, 0
	/// below that, 2 in phase five and at the start of phase six, 3 from phase six's first wave,
	/// and 6 in phase seven.
	/// </summary>
	public static int bossAnimation;
	public AudioClip phase1AudioClip, phase2AudioClip, phase3AudioClip, phase4AudioClip, phase5AudioClip, phase6AudioClip, phase7AudioClip, boomDeadClip;
	public Camera playerGameCamera, SmallBossTalkCamera, BigBossTalkCamera, CrayCam1, CrayCam2, CrayCam3, CrayCam4, CrayCam5;
	public GameObject spawn1, spawn2, spawn3, spawn4, spawn5, spawn6, spawn7, spawn8, beerSpawn, spawnPlayer, pawn, rook, bishop, playerKing, boss, beer;

	/// <summary>
	/// Nothing in this class sets it true; Update reacts when it is true and clears it in the
	/// phases that respawn the player.
	/// </summary>
	public static bool playerKingDeadFlag = false;
	/// <summary>
	/// Seconds per phase. phaseSpawnPawnTimer has no initializer because Start copies the initial
	/// 15 into it, so a death in phase two can restore the full countdown.
	/// </summary>
	float phaseTwoTimerValue = 15f, phaseSpawnPawnTimer, phaseKnightBlahBlahTimer = 19f, phaseThreeTimer = 60f, phaseFourTimer = 60f, phaseFiveTimer = 12f, phaseSixTimer = 75f;

	bool phaseTwo_spawnOnceFlag = false;
	/// <summary>
	/// Only the last flag in each of these declarations has an initializer, but bool fields default
	/// to false, so every wave starts unfired.
	/// </summary>
	bool phaseThree_WaveOneFlag, phaseThree_WaveTwoFlag, phaseThree_WaveThreeFlag, phaseThree_WaveFourFlag = false;
	bool phaseFour_WaveOneFlag, phaseFour_WaveTwoFlag, phaseFour_WaveThreeFlag, phaseFour_WaveFourFlag = false;
	bool phaseSix_WaveOneFlag, phaseSix_WaveTwoFlag, phaseSix_WaveThreeFlag, phaseSix_WaveFourFlag = false;	

	float phase8Timer = 106;
	
	Phase phase;


	/// <summary>
	/// Resets shared and static state for a fresh fight, spawns the boss turned 180 degrees about
	/// Y, starts the phase-one clip and spawns the player.
	/// </summary>
	void Start () {

		CrayCam1.enabled = false;
		CrayCam2.enabled  = false;
		CrayCam3.enabled = false;
		CrayCam4.enabled = false;
		CrayCam5.enabled = false;
		Instantiate(boss, new Vector3 ( .77f, -11.50f, 7.12f), Quaternion.Euler(new Vector3(0, 180, 0)));
		holdFrameCounter = 3;
		theFireRises = false;
		BigBossTalkCamera.enabled = false;
		playAudioFlagPhase2 = playAudioFlagPhase3 = playAudioFlagPhase4 = playAudioFlagPhase5 = playAudioFlagPhase6 = playAudioFlagPhase7 = true;
		AudioSource audio = GetComponent<AudioSource>();
		// The copy is taken before phase two starts counting down, so it keeps the value 15 for
		// later respawn resets.
		phaseSpawnPawnTimer = phaseTwoTimerValue;
		playerKingDeadFlag = false;
		phase = Phase.KnightBlahBlah;
		audio.clip = phase1AudioClip;
		audio.Play ();
		bossAnimation = 1;
		spawnThePlayer ();
	}


	
	void spawnAQueen()
	{
	}

	/// <summary>
	/// Handles a pending death first, then runs the method of the current phase.
	/// </summary>
	void Update () {

		
		// Death handling runs before the phase dispatch, so this same frame's phase method sees
		// the cleared wave flags and refills the board at once.
		if (playerKingDeadFlag == true) {

			// play DEATH AUDIO

			AudioSource audio = GetComponent<AudioSource>();
			audio.clip = boomDeadClip;
			audio.Play ();

			// Destroy takes effect at the end of the frame, so the player instantiated below is
			// not affected by this clear.
			clearBoardOfEnemiesAndPlayer ();
				if ( phase == Phase.SpawnPawn)
				{
				spawnAQueen();
				phaseTwo_spawnOnceFlag = false;
				spawnThePlayer ();
				playerKingDeadFlag = false;
				// Restores the 15 s captured in Start; the single pawn spawns again because its
				// once flag was cleared.
				phaseTwoTimerValue = phaseSpawnPawnTimer;
				}

			if ( phase == Phase.Pawns)
			{
				spawnAQueen();
				phaseThree_WaveOneFlag = false;
				phaseThree_WaveTwoFlag = false; 
				phaseThree_WaveThreeFlag = false;
				phaseThree_WaveFourFlag = false;
				spawnThePlayer ();
				playerKingDeadFlag = false;
				// With the timer back at 60 and all flags false, wave one fires in this same frame
				// and the later waves fire at 45, 30 and 15 s left.
				phaseThreeTimer = 60f;
			}

			if ( phase == Phase.PawnsRooksBishops)
			{
				spawnAQueen();
				phaseFour_WaveOneFlag = false;
				phaseFour_WaveTwoFlag = false; 
				phaseFour_WaveThreeFlag = false;
				phaseFour_WaveFourFlag = false;
				spawnThePlayer ();
				playerKingDeadFlag = false;
				phaseFourTimer = 60f;
			}

			if ( phase == Phase.WhyWontYouJustFreakinDie)
			{
			}
			if (phase == Phase.ThrowPiecesTantrum) {

				spawnAQueen();
				phaseSix_WaveOneFlag = false;
				phaseSix_WaveTwoFlag = false; 
				phaseSix_WaveThreeFlag = false;
				phaseSix_WaveFourFlag = false;
				spawnThePlayer ();
				playerKingDeadFlag = false;
				// Reset to 60, below phase six's starting 75, so after a death wave one spawns
				// again immediately instead of after 15 s.
				phaseSixTimer = 60f;
			}
			
			if (phase == Phase.WaitForHeadSquish)
			{

	
				// Phase seven has no waves, so only the player is respawned.
				spawnThePlayer ();
				playerKingDeadFlag = false;
			}
		}

		// These are separate ifs rather than else-if: for example, when phaseOne_KnightBlahBlah
		// switches to SpawnPawn, the next test also passes and phaseTwo_SpawnPawn runs in this
		// frame.
		if (phase == Phase.KnightBlahBlah) {
				phaseOne_KnightBlahBlah();
		}
	
		if (phase == Phase.SpawnPawn)
		{
			phaseTwo_SpawnPawn ();
		}

		if ( phase == Phase.Pawns)
		{
			phaseThree_Pawns();
		}		

		if ( phase == Phase.PawnsRooksBishops)
		{
			PhaseFour_PawnsRooksBishops();
		}		

		if ( phase == Phase.WhyWontYouJustFreakinDie)
		{
			PhaseFive_WhyWontYouJustFreakinDie();
		}		

		if (phase == Phase.ThrowPiecesTantrum) {

			PhaseSix_ThrowPiecesTantrum();
		}

		if ( phase == Phase.WaitForHeadSquish)
		{
			PhaseSeven_WaitForHeadSquish();
		}
	

	}

	/// <summary>
	/// Final phase: each frame it finds the object tagged BossMonster and pins it at the same spot.
	/// The first call also sets animation 6, plays the phase-seven clip and spawns one beer at
	/// beerSpawn. Nothing here moves on to another phase.
	/// </summary>
	void PhaseSeven_WaitForHeadSquish()
	{
		tentSpin.tentSpeed = 10f;

	currentBoss = GameObject.FindGameObjectWithTag("BossMonster");			
	theFireRises = false;
	if (playAudioFlagPhase7) {
		bossAnimation = 6;
		currentBoss.transform.position = new Vector3(1f, 0.056f, 6.4f);
		AudioSource audio = GetComponent<AudioSource>();
		audio.clip = phase7AudioClip;
		audio.Play ();
		playAudioFlagPhase7 = false;
				Instantiate(beer, beerSpawn.transform.position, Quaternion.identity);
	}
		currentBoss.transform.position = new Vector3(1f, 0.056f, 6.4f);		

	}
	
	/// <summary>
	/// The timer starts at 75. The first frame clears the board, respawns the player and restores
	/// the gameplay camera. Waves then fire at 60, 45, 30 and 15 s left with 16, 8, 16 and 8
	/// pieces, and each sets PawnAI_Try2.pawnSpeedRollCap. Below zero the board is cleared again
	/// and phase seven begins.
	/// </summary>
	void PhaseSix_ThrowPiecesTantrum()
	{
		if (playAudioFlagPhase6) {
			bossAnimation = 2;
			clearBoardOfEnemiesAndPlayer();
			spawnThePlayer ();
			AudioSource audio = GetComponent<AudioSource>();
			audio.clip = phase6AudioClip;
			audio.Play ();
			playAudioFlagPhase6 = false;
			playerGameCamera.enabled = true;
			SmallBossTalkCamera.enabled = false;
			BigBossTalkCamera.enabled = false;
            CrayCam1.enabled = false;
            CrayCam2.enabled = false;
            CrayCam3.enabled = false;
            CrayCam4.enabled = false;
            CrayCam5.enabled = false;
        }

		// Each wave is gated by its threshold and its own flag, so it fires once. The thresholds
		// are checked independently, so a timer already under several of them fires all of those
		// waves in one frame.
		if (phaseSixTimer <= 60f && phaseSix_WaveOneFlag == false) 
		{
			djmass.cueMusictrack3PlayOnceFlag = true;
			bossAnimation = 3;
			Instantiate(rook, spawn1.transform.position, Quaternion.identity);
			Instantiate(bishop, spawn2.transform.position, Quaternion.identity);
			Instantiate(pawn, spawn3.transform.position, Quaternion.identity);
			Instantiate(rook, spawn4.transform.position, Quaternion.identity);
			Instantiate(bishop, spawn5.transform.position, Quaternion.identity);
			Instantiate(pawn, spawn6.transform.position, Quaternion.identity);
			Instantiate(bishop, spawn7.transform.position, Quaternion.identity);
			Instantiate(rook, spawn8.transform.position, Quaternion.identity);

			// A second row at the same spawn points makes this wave 16 pieces.
			Instantiate(pawn, spawn1.transform.position, Quaternion.identity);
			Instantiate(pawn, spawn2.transform.position, Quaternion.identity);
			Instantiate(pawn, spawn3.transform.position, Quaternion.identity);
			Instantiate(pawn, spawn4.transform.position, Quaternion.identity);
			Instantiate(pawn, spawn5.transform.position, Quaternion.identity);
			Instantiate(pawn, spawn6.transform.position, Quaternion.identity);
			Instantiate(pawn, spawn7.transform.position, Quaternion.identity);
			Instantiate(pawn, spawn8.transform.position, Quaternion.identity);			

			phaseSix_WaveOneFlag = true;
			PawnAI_Try2.pawnSpeedRollCap = 80;
		}

		if (phaseSixTimer <= 45f && phaseSix_WaveTwoFlag == false) 
		{
			
			Instantiate(pawn, spawn1.transform.position, Quaternion.identity);
			Instantiate(pawn, spawn2.transform.position, Quaternion.identity);
			Instantiate(rook, spawn3.transform.position, Quaternion.identity);
			Instantiate(bishop, spawn4.transform.position, Quaternion.identity);
			Instantiate(bishop, spawn5.transform.position, Quaternion.identity);
			Instantiate(rook, spawn6.transform.position, Quaternion.identity);
			Instantiate(pawn, spawn7.transform.position, Quaternion.identity);
			Instantiate(pawn, spawn8.transform.position, Quaternion.identity);					
			phaseSix_WaveTwoFlag = true;
			PawnAI_Try2.pawnSpeedRollCap = 60;
		}

		if (phaseSixTimer <= 30f && phaseSix_WaveThreeFlag == false) 
		{
			
			
			Instantiate(pawn, spawn1.transform.position, Quaternion.identity);
			Instantiate(rook, spawn2.transform.position, Quaternion.identity);
			Instantiate(bishop, spawn3.transform.position, Quaternion.identity);
			Instantiate(bishop, spawn4.transform.position, Quaternion.identity);
			Instantiate(bishop, spawn5.transform.position, Quaternion.identity);
			Instantiate(bishop, spawn6.transform.position, Quaternion.identity);
			Instantiate(rook, spawn7.transform.position, Quaternion.identity);
			Instantiate(pawn, spawn8.transform.position, Quaternion.identity);						
			
			Instantiate(pawn, spawn1.transform.position, Quaternion.identity);
			Instantiate(pawn, spawn2.transform.position, Quaternion.identity);
			Instantiate(pawn, spawn3.transform.position, Quaternion.identity);
			Instantiate(pawn, spawn4.transform.position, Quaternion.identity);
			Instantiate(pawn, spawn5.transform.position, Quaternion.identity);
			Instantiate(pawn, spawn6.transform.position, Quaternion.identity);
			Instantiate(pawn, spawn7.transform.position, Quaternion.identity);
			Instantiate(pawn, spawn8.transform.position, Quaternion.identity);						
			phaseSix_WaveThreeFlag = true;
			PawnAI_Try2.pawnSpeedRollCap = 50;
		}

		if (phaseSixTimer <= 15f && phaseSix_WaveFourFlag == false) 
		{


			Instantiate(pawn, spawn1.transform.position, Quaternion.identity);
			Instantiate(bishop, spawn2.transform.position, Quaternion.identity);
			Instantiate(bishop, spawn3.transform.position, Quaternion.identity);
			Instantiate(pawn, spawn4.transform.position, Quaternion.identity);
			Instantiate(bishop, spawn5.transform.position, Quaternion.identity);
			Instantiate(pawn, spawn6.transform.position, Quaternion.identity);
			Instantiate(rook, spawn7.transform.position, Quaternion.identity);
			Instantiate(pawn, spawn8.transform.position, Quaternion.identity);	
			phaseSix_WaveFourFlag = true;
			PawnAI_Try2.pawnSpeedRollCap = 50;
		}

		phaseSixTimer -= Time.deltaTime;
			if(phaseSixTimer < 0)
			{
				clearBoardOfEnemiesAndPlayer();
				spawnThePlayer ();
			theFireRises = false;
			djmass.stopAllMusic = true;
			phase = Phase.WaitForHeadSquish;
			}


	}
	
	/// <summary>
	/// A 12 s interlude. Every frame it clears enemies and the player, sets theFireRises and
	/// panUp.beginPanningFlag, and turns off the gameplay and small talk cameras; every 20 frames
	/// it shows one of six cameras at random. The player it removes is respawned by phase six's
	/// first frame.
	/// </summary>
	void PhaseFive_WhyWontYouJustFreakinDie()
	{
		clearBoardOfEnemiesAndPlayer();
		bossAnimation = 2;
		theFireRises = true;

		panUp.beginPanningFlag = true;


	
		
		// play PHASE 5 DIALOGUE AUDIO
		if (playAudioFlagPhase5) {
			AudioSource audio = GetComponent<AudioSource>();
			audio.clip = phase5AudioClip;
			audio.Play ();
			playAudioFlagPhase5 = false;
		}
		
		playerGameCamera.enabled = false;
		SmallBossTalkCamera.enabled = false;
		// holdFrameCounter is 3 on entry, from Start, so the first pick happens on the fourth
		// frame. After that it is set to 20 and decremented at once, which gives a switch every 20
		// frames.
		if (holdFrameCounter == 0) {
				// Integer Random.Range excludes the maximum, so r runs from 1 to 6, one value per
				// camera below, and exactly one camera ends up enabled.
				int r = Random.Range(1, 7);
				if ( r ==  1)
				{
			BigBossTalkCamera.enabled = true;
					CrayCam1.enabled = false;
					CrayCam2.enabled = false;
					CrayCam3.enabled = false;
					CrayCam4.enabled = false;
					CrayCam5.enabled = false;
				}
				if ( r ==  2)
				{
					BigBossTalkCamera.enabled = false;
					CrayCam1.enabled = true;
					CrayCam2.enabled = false;
					CrayCam3.enabled = false;
					CrayCam4.enabled = false;
					CrayCam5.enabled = false;
				}
				if ( r == 3)
				{
					BigBossTalkCamera.enabled = false;
					CrayCam1.enabled = false;
					CrayCam2.enabled = true;
					CrayCam3.enabled = false;
					CrayCam4.enabled = false;
					CrayCam5.enabled = false;
				}
				if ( r == 4)
				{
					BigBossTalkCamera.enabled = false;
					CrayCam1.enabled = false;
					CrayCam2.enabled = false;
					CrayCam3.enabled = true;
					CrayCam4.enabled = false;
					CrayCam5.enabled = false;
				}
				if ( r ==5)
				{
					BigBossTalkCamera.enabled = false;
					CrayCam1.enabled = false;
					CrayCam2.enabled = false;
					CrayCam3.enabled = false;
					CrayCam4.enabled = true;
					CrayCam5.enabled = false;
				}
				if ( r == 6)
				{
					BigBossTalkCamera.enabled = false;
					CrayCam1.enabled = false;
					CrayCam2.enabled = false;
					CrayCam3.enabled = false;
					CrayCam4.enabled = false;
					CrayCam5.enabled = true;
				}
				holdFrameCounter = 20;
				}
		holdFrameCounter--;
		phaseFiveTimer -= Time.deltaTime;
			if(phaseFiveTimer < 0)
			{
			phase = Phase.ThrowPiecesTantrum;
			}
	}
	
	/// <summary>
	/// The timer starts at 60, and waves of eight rooks, pawns and bishops fire at 60, 45, 30 and
	/// 15 s left. Each wave raises tentSpin.tentSpeed (80, 100, 120, 140) and sets
	/// PawnAI_Try2.pawnSpeedRollCap (80, 60, 50, 50). Below zero it stops the music and hands over
	/// to phase five.
	/// </summary>
	void PhaseFour_PawnsRooksBishops()
	{
		// play Pawns Rooks Bishops
			if (playAudioFlagPhase4 ) {
        		AudioSource audio = GetComponent<AudioSource>();
        		audio.clip = phase4AudioClip;
        		audio.Play ();
	        playAudioFlagPhase4 = false;
    	    }
		
		if (phaseFourTimer <= 60f && phaseFour_WaveOneFlag == false) 
		{
			tentSpin.tentSpeed = 80f;
			Instantiate(rook, spawn1.transform.position, Quaternion.identity);
			Instantiate(pawn, spawn2.transform.position, Quaternion.identity);
			Instantiate(pawn, spawn3.transform.position, Quaternion.identity);
			Instantiate(pawn, spawn4.transform.position, Quaternion.identity);
			Instantiate(pawn, spawn5.transform.position, Quaternion.identity);
			Instantiate(pawn, spawn6.transform.position, Quaternion.identity);
			Instantiate(pawn, spawn7.transform.position, Quaternion.identity);
			Instantiate(rook, spawn8.transform.position, Quaternion.identity);			
			phaseFour_WaveOneFlag = true;
			PawnAI_Try2.pawnSpeedRollCap = 80;
		}

		if (phaseFourTimer <= 45f && phaseFour_WaveTwoFlag == false) 
		{
			tentSpin.tentSpeed = 100;
			Instantiate(rook, spawn1.transform.position, Quaternion.identity);
			Instantiate(pawn, spawn2.transform.position, Quaternion.identity);
			Instantiate(rook, spawn3.transform.position, Quaternion.identity);
			Instantiate(pawn, spawn4.transform.position, Quaternion.identity);
			Instantiate(pawn, spawn5.transform.position, Quaternion.identity);
			Instantiate(rook, spawn6.transform.position, Quaternion.identity);
			Instantiate(pawn, spawn7.transform.position, Quaternion.identity);
			Instantiate(rook, spawn8.transform.position, Quaternion.identity);
			phaseFour_WaveTwoFlag = true;
			PawnAI_Try2.pawnSpeedRollCap = 60;
			djmass.cueMusictrackSneakyPlayOnceFlag = true;

		}

		if (phaseFourTimer <= 30f && phaseFour_WaveThreeFlag == false) 
		{			
			tentSpin.tentSpeed = 120f;
			Instantiate(rook, spawn1.transform.position, Quaternion.identity);
			Instantiate(rook, spawn2.transform.position, Quaternion.identity);
			Instantiate(rook, spawn3.transform.position, Quaternion.identity);
			Instantiate(rook, spawn4.transform.position, Quaternion.identity);
			Instantiate(rook, spawn5.transform.position, Quaternion.identity);
			Instantiate(rook, spawn6.transform.position, Quaternion.identity);
			Instantiate(rook, spawn7.transform.position, Quaternion.identity);
			Instantiate(rook, spawn8.transform.position, Quaternion.identity);			
			phaseFour_WaveThreeFlag = true;
			PawnAI_Try2.pawnSpeedRollCap = 50;
		}

		if (phaseFourTimer <= 15f && phaseFour_WaveFourFlag == false) 
		{
		
			tentSpin.tentSpeed = 140f;
			Instantiate(rook, spawn1.transform.position, Quaternion.identity);
			Instantiate(bishop, spawn2.transform.position, Quaternion.identity);
			Instantiate(rook, spawn3.transform.position, Quaternion.identity);
			Instantiate(pawn, spawn4.transform.position, Quaternion.identity);
			Instantiate(bishop, spawn5.transform.position, Quaternion.identity);
			Instantiate(pawn, spawn6.transform.position, Quaternion.identity);
			Instantiate(rook, spawn7.transform.position, Quaternion.identity);					
			Instantiate(bishop, spawn8.transform.position, Quaternion.identity);			
			phaseFour_WaveFourFlag = true;
			PawnAI_Try2.pawnSpeedRollCap = 50;
		}
		
		
		
		phaseFourTimer -= Time.deltaTime;
			if(phaseFourTimer < 0)
				{
				phase = Phase.WhyWontYouJustFreakinDie;
				djmass.stopAllMusic = true;
			}

			}
	
	/// <summary>
	/// Four waves of eight pawns fire at 60, 45, 30 and 15 s left, raising tentSpin.tentSpeed from
	/// 30 to 60 in steps of ten; the second wave also cues a djmass track. After 60 s it stops the
	/// music and moves to phase four.
	/// </summary>
	void phaseThree_Pawns()
	{
		// play pawns dialogue AUDIO
		if (playAudioFlagPhase3) {
			AudioSource audio = GetComponent<AudioSource>();
			audio.clip = phase3AudioClip;
			audio.Play ();
			playAudioFlagPhase3 = false;
		}
		
		if (phaseThreeTimer <= 60f && phaseThree_WaveOneFlag == false) 
		{
			tentSpin.tentSpeed = 30f;
			Instantiate(pawn, spawn1.transform.position, Quaternion.identity);
			Instantiate(pawn, spawn2.transform.position, Quaternion.identity);
			Instantiate(pawn, spawn3.transform.position, Quaternion.identity);
			Instantiate(pawn, spawn4.transform.position, Quaternion.identity);
			Instantiate(pawn, spawn5.transform.position, Quaternion.identity);
			Instantiate(pawn, spawn6.transform.position, Quaternion.identity);
			Instantiate(pawn, spawn7.transform.position, Quaternion.identity);
			Instantiate(pawn, spawn8.transform.position, Quaternion.identity);			
			phaseThree_WaveOneFlag = true;
		}

		if (phaseThreeTimer <= 45f && phaseThree_WaveTwoFlag == false) 
		{
			
			tentSpin.tentSpeed = 40f;
			Instantiate(pawn, spawn1.transform.position, Quaternion.identity);
			Instantiate(pawn, spawn2.transform.position, Quaternion.identity);
			Instantiate(pawn, spawn3.transform.position, Quaternion.identity);
			Instantiate(pawn, spawn4.transform.position, Quaternion.identity);
			Instantiate(pawn, spawn5.transform.position, Quaternion.identity);
			Instantiate(pawn, spawn6.transform.position, Quaternion.identity);
			Instantiate(pawn, spawn7.transform.position, Quaternion.identity);
			Instantiate(pawn, spawn8.transform.position, Quaternion.identity);			
			phaseThree_WaveTwoFlag = true;
			djmass.cueMusictrack1PlayOnceFlag = true;
		}

		if (phaseThreeTimer <= 30f && phaseThree_WaveThreeFlag == false) 
		{
			
			tentSpin.tentSpeed = 50f;
			Instantiate(pawn, spawn1.transform.position, Quaternion.identity);
			Instantiate(pawn, spawn2.transform.position, Quaternion.identity);
			Instantiate(pawn, spawn3.transform.position, Quaternion.identity);
			Instantiate(pawn, spawn4.transform.position, Quaternion.identity);
			Instantiate(pawn, spawn5.transform.position, Quaternion.identity);
			Instantiate(pawn, spawn6.transform.position, Quaternion.identity);
			Instantiate(pawn, spawn7.transform.position, Quaternion.identity);
			Instantiate(pawn, spawn8.transform.position, Quaternion.identity);			
			phaseThree_WaveThreeFlag = true;
		}

		if (phaseThreeTimer <= 15f && phaseThree_WaveFourFlag == false) 
		{
		
			tentSpin.tentSpeed = 60f;
			Instantiate(pawn, spawn1.transform.position, Quaternion.identity);
			Instantiate(pawn, spawn2.transform.position, Quaternion.identity);
			Instantiate(pawn, spawn3.transform.position, Quaternion.identity);
			Instantiate(pawn, spawn4.transform.position, Quaternion.identity);
			Instantiate(pawn, spawn5.transform.position, Quaternion.identity);
			Instantiate(pawn, spawn6.transform.position, Quaternion.identity);
			Instantiate(pawn, spawn7.transform.position, Quaternion.identity);
			Instantiate(pawn, spawn8.transform.position, Quaternion.identity);			
			phaseThree_WaveFourFlag = true;
		}
		
		
		
		
		
		// The decrement comes after the wave checks, so with the timer at its initial 60 the first
		// wave spawns on the phase's first frame.
		phaseThreeTimer -= Time.deltaTime;
		if(phaseThreeTimer < 0)
		{
			phase = Phase.PawnsRooksBishops;
			djmass.stopAllMusic = true;
		}
	}
	
	/// <summary>
	/// A 15 s phase with the gameplay camera on and one pawn spawned at spawn5. bossAnimation is
	/// written as 1 every frame and then overridden to 0 once under 5 s remain; at 4.9 s left, for
	/// example, the frame ends with 0.
	/// </summary>
	void phaseTwo_SpawnPawn()
	{
		tentSpin.tentSpeed = 20f;
		
		if (playAudioFlagPhase2) {
			AudioSource audio = GetComponent<AudioSource>();
			audio.clip = phase2AudioClip;
			audio.Play ();
			playAudioFlagPhase2 = false;
		}
		
		playerGameCamera.enabled = true;
		SmallBossTalkCamera.enabled = false;
		
		bossAnimation = 1;
		if (phaseTwoTimerValue < 5) {
			bossAnimation = 0;
		}
		
		if (phaseTwo_spawnOnceFlag == false) {
			Instantiate (pawn, spawn5.transform.position, Quaternion.identity);
			phaseTwo_spawnOnceFlag = true;
		}
		
		phaseTwoTimerValue -= Time.deltaTime;
		
		if(phaseTwoTimerValue < 0 )
		{
			phase = Phase.Pawns;
		}
		
	}
	
	
	/// <summary>
	/// Shows the small boss camera in place of the gameplay camera for 19 s and then switches to
	/// SpawnPawn; Start has already begun the phase-one clip.
	/// </summary>
	void phaseOne_KnightBlahBlah()
	{
		
		SmallBossTalkCamera.enabled = true;
		playerGameCamera.enabled = false;
		phaseKnightBlahBlahTimer -= Time.deltaTime;
		
		if(phaseKnightBlahBlahTimer < 0 )
		{
			phase = Phase.SpawnPawn;
		}
	}
	
	
	/// <summary>
	/// Destroys every object tagged enemyTag and the one object returned for playerTag; the
	/// destruction takes effect at the end of the frame.
	/// </summary>
	void clearBoardOfEnemiesAndPlayer()
	{
		GameObject[] allGameObjectsWithEnemyTag;
		allGameObjectsWithEnemyTag  = GameObject.FindGameObjectsWithTag("enemyTag");
		GameObject playerGameObject = GameObject.FindGameObjectWithTag("playerTag"); 
		
		foreach(GameObject enemy in allGameObjectsWithEnemyTag)
		{
			Destroy(enemy);
		}
		
		Destroy(playerGameObject);
	}
	
	/// <summary>
	/// Spawns playerKing at spawnPlayer's position with no rotation; every caller clears the board
	/// first, so the old player is removed.
	/// </summary>
	void spawnThePlayer()
	{
		Instantiate (playerKing, spawnPlayer.transform.position, Quaternion.identity);
	}
}
