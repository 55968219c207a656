/*
 * Builds seven frame sequences once, in a static constructor, and exposes them as public static
 * fields so that any screen can hand them to an animator without rebuilding them. Each frame is an
 * atlas element name with its own duration in seconds. Several idle sets end on their first frame
 * again, and some stretch single frames to create pauses.
 */
using UnityEngine;

/*
 * A class that defines animation sets that can be assigned to a sprite.
 */
public class UIAnimations
{
	/// <summary>
	/// These stay null until the static constructor runs, which the runtime does before the first
	/// access to any static member of the class.
	/// </summary>
	public static FSpriteAnimation WARLORD_IDLE_ANIMATION;
	public static FSpriteAnimation SHIELDMAIDEN_IDLE_ANIMATION;
	public static FSpriteAnimation CHAPLAIN_IDLE_SE_ANIMATION;
	public static FSpriteAnimation CHAPLAIN_IDLE_S_ANIMATION;
	public static FSpriteAnimation STAR_HIGHLIGHT_ANIMATION;
	public static FSpriteAnimation HUNTER_BOW_ANIMATION;
	public static FSpriteAnimation HUNTER_IDLE_ANIMATION;

	static UIAnimations ()
	{
		// 13 frames: eleven at 0.15 s, plus frames 3 and 9 at 0.40 s, for 1.65 + 0.80 = 2.45 s.
		// The closing frame 0 returns to the starting pose, so if the set is looped, that pose
		// shows for two steps in a row, 0.30 s.
		WARLORD_IDLE_ANIMATION = new FSpriteAnimation();
		WARLORD_IDLE_ANIMATION.AddFrame("fullplated_knight_idle_s_0", 0.15f);
		WARLORD_IDLE_ANIMATION.AddFrame("fullplated_knight_idle_s_1", 0.15f);
		WARLORD_IDLE_ANIMATION.AddFrame("fullplated_knight_idle_s_2", 0.15f);
		WARLORD_IDLE_ANIMATION.AddFrame("fullplated_knight_idle_s_3", 0.40f);
		WARLORD_IDLE_ANIMATION.AddFrame("fullplated_knight_idle_s_4", 0.15f);
		WARLORD_IDLE_ANIMATION.AddFrame("fullplated_knight_idle_s_5", 0.15f);
		WARLORD_IDLE_ANIMATION.AddFrame("fullplated_knight_idle_s_6", 0.15f);
		WARLORD_IDLE_ANIMATION.AddFrame("fullplated_knight_idle_s_7", 0.15f);
		WARLORD_IDLE_ANIMATION.AddFrame("fullplated_knight_idle_s_8", 0.15f);
		WARLORD_IDLE_ANIMATION.AddFrame("fullplated_knight_idle_s_9", 0.40f);
		WARLORD_IDLE_ANIMATION.AddFrame("fullplated_knight_idle_s_10", 0.15f);
		WARLORD_IDLE_ANIMATION.AddFrame("fullplated_knight_idle_s_11", 0.15f);
		WARLORD_IDLE_ANIMATION.AddFrame("fullplated_knight_idle_s_0", 0.15f);
		
		// Same timing pattern as the warlord set, 2.45 s in all, with 0.40 s holds on frames 3 and
		// 9.
		SHIELDMAIDEN_IDLE_ANIMATION = new FSpriteAnimation();
		SHIELDMAIDEN_IDLE_ANIMATION.AddFrame("freya_axe_idle_s_0", 0.15f);
		SHIELDMAIDEN_IDLE_ANIMATION.AddFrame("freya_axe_idle_s_1", 0.15f);
		SHIELDMAIDEN_IDLE_ANIMATION.AddFrame("freya_axe_idle_s_2", 0.15f);
		SHIELDMAIDEN_IDLE_ANIMATION.AddFrame("freya_axe_idle_s_3", 0.40f);
		SHIELDMAIDEN_IDLE_ANIMATION.AddFrame("freya_axe_idle_s_4", 0.15f);
		SHIELDMAIDEN_IDLE_ANIMATION.AddFrame("freya_axe_idle_s_5", 0.15f);
		SHIELDMAIDEN_IDLE_ANIMATION.AddFrame("freya_axe_idle_s_6", 0.15f);
		SHIELDMAIDEN_IDLE_ANIMATION.AddFrame("freya_axe_idle_s_7", 0.15f);
		SHIELDMAIDEN_IDLE_ANIMATION.AddFrame("freya_axe_idle_s_8", 0.15f);
		SHIELDMAIDEN_IDLE_ANIMATION.AddFrame("freya_axe_idle_s_9", 0.40f);
		SHIELDMAIDEN_IDLE_ANIMATION.AddFrame("freya_axe_idle_s_10", 0.15f);
		SHIELDMAIDEN_IDLE_ANIMATION.AddFrame("freya_axe_idle_s_11", 0.15f);
		SHIELDMAIDEN_IDLE_ANIMATION.AddFrame("freya_axe_idle_s_0", 0.15f);
		
		// Nine frames at 0.15 s, 1.35 s in all, ending on frame 0 again, so a loop holds that pose
		// for 0.30 s.
		CHAPLAIN_IDLE_SE_ANIMATION = new FSpriteAnimation();
		CHAPLAIN_IDLE_SE_ANIMATION.AddFrame("white_mage_idle_se_0", 0.15f);
		CHAPLAIN_IDLE_SE_ANIMATION.AddFrame("white_mage_idle_se_1", 0.15f);
		CHAPLAIN_IDLE_SE_ANIMATION.AddFrame("white_mage_idle_se_2", 0.15f);
		CHAPLAIN_IDLE_SE_ANIMATION.AddFrame("white_mage_idle_se_3", 0.15f);
		CHAPLAIN_IDLE_SE_ANIMATION.AddFrame("white_mage_idle_se_4", 0.15f);
		CHAPLAIN_IDLE_SE_ANIMATION.AddFrame("white_mage_idle_se_5", 0.15f);
		CHAPLAIN_IDLE_SE_ANIMATION.AddFrame("white_mage_idle_se_6", 0.15f);
		CHAPLAIN_IDLE_SE_ANIMATION.AddFrame("white_mage_idle_se_7", 0.15f);
		CHAPLAIN_IDLE_SE_ANIMATION.AddFrame("white_mage_idle_se_0", 0.15f);
		
		// Same frame count and timing as the set above, using the _s frames instead of the _se
		// ones.
		CHAPLAIN_IDLE_S_ANIMATION = new FSpriteAnimation();
		CHAPLAIN_IDLE_S_ANIMATION.AddFrame("white_mage_idle_s_0", 0.15f);
		CHAPLAIN_IDLE_S_ANIMATION.AddFrame("white_mage_idle_s_1", 0.15f);
		CHAPLAIN_IDLE_S_ANIMATION.AddFrame("white_mage_idle_s_2", 0.15f);
		CHAPLAIN_IDLE_S_ANIMATION.AddFrame("white_mage_idle_s_3", 0.15f);
		CHAPLAIN_IDLE_S_ANIMATION.AddFrame("white_mage_idle_s_4", 0.15f);
		CHAPLAIN_IDLE_S_ANIMATION.AddFrame("white_mage_idle_s_5", 0.15f);
		CHAPLAIN_IDLE_S_ANIMATION.AddFrame("white_mage_idle_s_6", 0.15f);
		CHAPLAIN_IDLE_S_ANIMATION.AddFrame("white_mage_idle_s_7", 0.15f);
		CHAPLAIN_IDLE_S_ANIMATION.AddFrame("white_mage_idle_s_0", 0.15f);
		
		// Fifteen frames at 0.05 s, 0.75 s in all, with no repeated closing frame, so every frame
		// holds equally if looped.
		STAR_HIGHLIGHT_ANIMATION = new FSpriteAnimation();
		STAR_HIGHLIGHT_ANIMATION.AddFrame("star_highlight_0", 0.05f);
		STAR_HIGHLIGHT_ANIMATION.AddFrame("star_highlight_1", 0.05f);
		STAR_HIGHLIGHT_ANIMATION.AddFrame("star_highlight_2", 0.05f);
		STAR_HIGHLIGHT_ANIMATION.AddFrame("star_highlight_3", 0.05f);
		STAR_HIGHLIGHT_ANIMATION.AddFrame("star_highlight_4", 0.05f);
		STAR_HIGHLIGHT_ANIMATION.AddFrame("star_highlight_5", 0.05f);
		STAR_HIGHLIGHT_ANIMATION.AddFrame("star_highlight_6", 0.05f);
		STAR_HIGHLIGHT_ANIMATION.AddFrame("star_highlight_7", 0.05f);
		STAR_HIGHLIGHT_ANIMATION.AddFrame("star_highlight_8", 0.05f);
		STAR_HIGHLIGHT_ANIMATION.AddFrame("star_highlight_9", 0.05f);
		STAR_HIGHLIGHT_ANIMATION.AddFrame("star_highlight_10", 0.05f);
		STAR_HIGHLIGHT_ANIMATION.AddFrame("star_highlight_11", 0.05f);
		STAR_HIGHLIGHT_ANIMATION.AddFrame("star_highlight_12", 0.05f);
		STAR_HIGHLIGHT_ANIMATION.AddFrame("star_highlight_13", 0.05f);
		STAR_HIGHLIGHT_ANIMATION.AddFrame("star_highlight_14", 0.05f);
		
		// Runs frames 5 down to 0 and back up, slowing toward frame 0: 0.45 + 0.20 + 0.25 + 0.30 +
		// 0.20 + 0.60 = 2.00 s. Frame 0 appears once, at the turn, while frame 5 both opens and
		// closes the run.
		HUNTER_BOW_ANIMATION = new FSpriteAnimation();
		HUNTER_BOW_ANIMATION.AddFrame("hunter_bow_sw_5", 0.15f);
		HUNTER_BOW_ANIMATION.AddFrame("hunter_bow_sw_4", 0.15f);
		HUNTER_BOW_ANIMATION.AddFrame("hunter_bow_sw_3", 0.15f);
		HUNTER_BOW_ANIMATION.AddFrame("hunter_bow_sw_2", 0.20f);
		HUNTER_BOW_ANIMATION.AddFrame("hunter_bow_sw_1", 0.25f);
		HUNTER_BOW_ANIMATION.AddFrame("hunter_bow_sw_0", 0.30f);
		HUNTER_BOW_ANIMATION.AddFrame("hunter_bow_sw_1", 0.20f);
		HUNTER_BOW_ANIMATION.AddFrame("hunter_bow_sw_2", 0.15f);
		HUNTER_BOW_ANIMATION.AddFrame("hunter_bow_sw_3", 0.15f);
		HUNTER_BOW_ANIMATION.AddFrame("hunter_bow_sw_4", 0.15f);
		HUNTER_BOW_ANIMATION.AddFrame("hunter_bow_sw_5", 0.15f);
		
		// Same timing as the warlord and shieldmaiden sets: 13 frames over 2.45 s, with 0.40 s
		// holds on frames 3 and 9 and frame 0 repeated at the end.
		HUNTER_IDLE_ANIMATION = new FSpriteAnimation();
		HUNTER_IDLE_ANIMATION.AddFrame("hunter_idle_s_0", 0.15f);
		HUNTER_IDLE_ANIMATION.AddFrame("hunter_idle_s_1", 0.15f);
		HUNTER_IDLE_ANIMATION.AddFrame("hunter_idle_s_2", 0.15f);
		HUNTER_IDLE_ANIMATION.AddFrame("hunter_idle_s_3", 0.40f);
		HUNTER_IDLE_ANIMATION.AddFrame("hunter_idle_s_4", 0.15f);
		HUNTER_IDLE_ANIMATION.AddFrame("hunter_idle_s_5", 0.15f);
		HUNTER_IDLE_ANIMATION.AddFrame("hunter_idle_s_6", 0.15f);
		HUNTER_IDLE_ANIMATION.AddFrame("hunter_idle_s_7", 0.15f);
		HUNTER_IDLE_ANIMATION.AddFrame("hunter_idle_s_8", 0.15f);
		HUNTER_IDLE_ANIMATION.AddFrame("hunter_idle_s_9", 0.40f);
		HUNTER_IDLE_ANIMATION.AddFrame("hunter_idle_s_10", 0.15f);
		HUNTER_IDLE_ANIMATION.AddFrame("hunter_idle_s_11", 0.15f);
		HUNTER_IDLE_ANIMATION.AddFrame("hunter_idle_s_0", 0.15f);
	}	
}
