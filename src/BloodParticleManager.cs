/*
 * Spawns short-lived particle effects for hits, heals and sparks, and keeps them until they
 * expire. A static constructor builds the shared frame animations once. Each Add method converts a
 * metre position to pixels, randomises the count, offset, speed and direction, configures a
 * particle and hands it to AddParticle. AddParticle appends the particle to the live list and
 * shows it on this container, evicting the oldest once the cap is reached. Update must be called
 * every frame to advance each particle and to hide and drop those no longer alive.
 */
using System;

public class BloodParticleManager : FContainer {
	/// <summary>
	/// Hard cap on live particles. AddParticle evicts the oldest entry before adding, so the list
	/// never holds more than 500.
	/// </summary>
	protected const int MAX_PARTICLES = 500;

	/// <summary>
	/// Shared by every instance and every animator built from them. The static constructor fills
	/// them in once, before any Add method can use them.
	/// </summary>
	protected static FSpriteAnimation EVIL_DUST_ANIMATION;
	protected static FSpriteAnimation GOOD_MAGIC_ANIMATION;
	protected static FSpriteAnimation EVIL_MAGIC_ANIMATION;
	protected static FSpriteAnimation GOOD_SPARK_ANIMATION;
	protected static FSpriteAnimation EVIL_SPARK_ANIMATION;
	protected static FSpriteAnimation GOOD_SNOW_ANIMATION;
	protected static FSpriteAnimation EVIL_SNOW_ANIMATION;

	protected static FSpriteAnimation GOOD_HEAL_ANIMATION_1;
	protected static FSpriteAnimation GOOD_HEAL_ANIMATION_2;
	protected static FSpriteAnimation EVIL_HEAL_ANIMATION_1;
	protected static FSpriteAnimation EVIL_HEAL_ANIMATION_2;

	/// <summary>
	/// Kept in insertion order, so index 0 is always the oldest live particle, which AddParticle
	/// evicts at the cap. Each entry here has been passed to Show(this); Update and AddParticle
	/// call Hide before removing one.
	/// </summary>
	protected System.Collections.Generic.List<FutileParticle> _liveParticleList;

	/// <summary>
	/// Every frame lasts 0.05 s. An animation's frame count sets its length: seven frames come to
	/// 0.35 s, and ten frames to 0.5 s.
	/// </summary>
	static BloodParticleManager () {
		EVIL_DUST_ANIMATION = new FSpriteAnimation();
		EVIL_DUST_ANIMATION.AddFrame("evil_dust_0", 0.05f);
		EVIL_DUST_ANIMATION.AddFrame("evil_dust_1", 0.05f);
		EVIL_DUST_ANIMATION.AddFrame("evil_dust_2", 0.05f);
		EVIL_DUST_ANIMATION.AddFrame("evil_dust_3", 0.05f);
		EVIL_DUST_ANIMATION.AddFrame("evil_dust_4", 0.05f);
		EVIL_DUST_ANIMATION.AddFrame("evil_dust_5", 0.05f);
		EVIL_DUST_ANIMATION.AddFrame("evil_dust_6", 0.05f);
		
		GOOD_MAGIC_ANIMATION = new FSpriteAnimation();
		GOOD_MAGIC_ANIMATION.AddFrame("good_magic_spark_0", 0.05f);
		GOOD_MAGIC_ANIMATION.AddFrame("good_magic_spark_1", 0.05f);
		GOOD_MAGIC_ANIMATION.AddFrame("good_magic_spark_2", 0.05f);
		GOOD_MAGIC_ANIMATION.AddFrame("good_magic_spark_3", 0.05f);
		GOOD_MAGIC_ANIMATION.AddFrame("good_magic_spark_4", 0.05f);
		GOOD_MAGIC_ANIMATION.AddFrame("good_magic_spark_5", 0.05f);
		GOOD_MAGIC_ANIMATION.AddFrame("good_magic_spark_6", 0.05f);
		GOOD_MAGIC_ANIMATION.AddFrame("good_magic_spark_7", 0.05f);
		GOOD_MAGIC_ANIMATION.AddFrame("good_magic_spark_8", 0.05f);

		EVIL_MAGIC_ANIMATION = new FSpriteAnimation();
		EVIL_MAGIC_ANIMATION.AddFrame("evil_magic_spark_0", 0.05f);
		EVIL_MAGIC_ANIMATION.AddFrame("evil_magic_spark_1", 0.05f);
		EVIL_MAGIC_ANIMATION.AddFrame("evil_magic_spark_2", 0.05f);
		EVIL_MAGIC_ANIMATION.AddFrame("evil_magic_spark_3", 0.05f);
		EVIL_MAGIC_ANIMATION.AddFrame("evil_magic_spark_4", 0.05f);
		EVIL_MAGIC_ANIMATION.AddFrame("evil_magic_spark_5", 0.05f);
		EVIL_MAGIC_ANIMATION.AddFrame("evil_magic_spark_6", 0.05f);
		EVIL_MAGIC_ANIMATION.AddFrame("evil_magic_spark_7", 0.05f);
		EVIL_MAGIC_ANIMATION.AddFrame("evil_magic_spark_8", 0.05f);
		
		GOOD_SPARK_ANIMATION = new FSpriteAnimation();
		GOOD_SPARK_ANIMATION.AddFrame("good_fire_spark_0", 0.05f);
		GOOD_SPARK_ANIMATION.AddFrame("good_fire_spark_1", 0.05f);
		GOOD_SPARK_ANIMATION.AddFrame("good_fire_spark_2", 0.05f);
		GOOD_SPARK_ANIMATION.AddFrame("good_fire_spark_3", 0.05f);
		GOOD_SPARK_ANIMATION.AddFrame("good_fire_spark_4", 0.05f);
		GOOD_SPARK_ANIMATION.AddFrame("good_fire_spark_5", 0.05f);
		GOOD_SPARK_ANIMATION.AddFrame("good_fire_spark_6", 0.05f);
		GOOD_SPARK_ANIMATION.AddFrame("good_fire_spark_7", 0.05f);
		GOOD_SPARK_ANIMATION.AddFrame("good_fire_spark_8", 0.05f);
		GOOD_SPARK_ANIMATION.AddFrame("good_fire_spark_9", 0.05f);
		GOOD_SPARK_ANIMATION.AddFrame("good_fire_spark_10", 0.05f);

		EVIL_SPARK_ANIMATION = new FSpriteAnimation();
		EVIL_SPARK_ANIMATION.AddFrame("evil_fire_spark_0", 0.05f);
		EVIL_SPARK_ANIMATION.AddFrame("evil_fire_spark_1", 0.05f);
		EVIL_SPARK_ANIMATION.AddFrame("evil_fire_spark_2", 0.05f);
		EVIL_SPARK_ANIMATION.AddFrame("evil_fire_spark_3", 0.05f);
		EVIL_SPARK_ANIMATION.AddFrame("evil_fire_spark_4", 0.05f);
		EVIL_SPARK_ANIMATION.AddFrame("evil_fire_spark_5", 0.05f);
		EVIL_SPARK_ANIMATION.AddFrame("evil_fire_spark_6", 0.05f);
		EVIL_SPARK_ANIMATION.AddFrame("evil_fire_spark_7", 0.05f);
		EVIL_SPARK_ANIMATION.AddFrame("evil_fire_spark_8", 0.05f);
		EVIL_SPARK_ANIMATION.AddFrame("evil_fire_spark_9", 0.05f);
		EVIL_SPARK_ANIMATION.AddFrame("evil_fire_spark_10", 0.05f);

		GOOD_SNOW_ANIMATION = new FSpriteAnimation();
		GOOD_SNOW_ANIMATION.AddFrame("good_snow_0", 0.05f);
		GOOD_SNOW_ANIMATION.AddFrame("good_snow_1", 0.05f);
		GOOD_SNOW_ANIMATION.AddFrame("good_snow_2", 0.05f);
		GOOD_SNOW_ANIMATION.AddFrame("good_snow_3", 0.05f);
		GOOD_SNOW_ANIMATION.AddFrame("good_snow_4", 0.05f);
		GOOD_SNOW_ANIMATION.AddFrame("good_snow_5", 0.05f);
		GOOD_SNOW_ANIMATION.AddFrame("good_snow_6", 0.05f);
		GOOD_SNOW_ANIMATION.AddFrame("good_snow_7", 0.05f);
		GOOD_SNOW_ANIMATION.AddFrame("good_snow_8", 0.05f);

		EVIL_SNOW_ANIMATION = new FSpriteAnimation();
		EVIL_SNOW_ANIMATION.AddFrame("evil_snow_0", 0.05f);
		EVIL_SNOW_ANIMATION.AddFrame("evil_snow_1", 0.05f);
		EVIL_SNOW_ANIMATION.AddFrame("evil_snow_2", 0.05f);
		EVIL_SNOW_ANIMATION.AddFrame("evil_snow_3", 0.05f);
		EVIL_SNOW_ANIMATION.AddFrame("evil_snow_4", 0.05f);
		EVIL_SNOW_ANIMATION.AddFrame("evil_snow_5", 0.05f);
		EVIL_SNOW_ANIMATION.AddFrame("evil_snow_6", 0.05f);
		EVIL_SNOW_ANIMATION.AddFrame("evil_snow_7", 0.05f);
		EVIL_SNOW_ANIMATION.AddFrame("evil_snow_8", 0.05f);

		GOOD_HEAL_ANIMATION_1 = new FSpriteAnimation();
		GOOD_HEAL_ANIMATION_1.AddFrame("good_healing_1_0", 0.05f);
		GOOD_HEAL_ANIMATION_1.AddFrame("good_healing_1_1", 0.05f);
		GOOD_HEAL_ANIMATION_1.AddFrame("good_healing_1_2", 0.05f);
		GOOD_HEAL_ANIMATION_1.AddFrame("good_healing_1_3", 0.05f);
		GOOD_HEAL_ANIMATION_1.AddFrame("good_healing_1_4", 0.05f);
		GOOD_HEAL_ANIMATION_1.AddFrame("good_healing_1_5", 0.05f);
		GOOD_HEAL_ANIMATION_1.AddFrame("good_healing_1_6", 0.05f);
		GOOD_HEAL_ANIMATION_1.AddFrame("good_healing_1_7", 0.05f);
		GOOD_HEAL_ANIMATION_1.AddFrame("good_healing_1_8", 0.05f);
		GOOD_HEAL_ANIMATION_1.AddFrame("good_healing_1_9", 0.05f);

		GOOD_HEAL_ANIMATION_2 = new FSpriteAnimation();
		GOOD_HEAL_ANIMATION_2.AddFrame("good_healing_2_0", 0.05f);
		GOOD_HEAL_ANIMATION_2.AddFrame("good_healing_2_1", 0.05f);
		GOOD_HEAL_ANIMATION_2.AddFrame("good_healing_2_2", 0.05f);
		GOOD_HEAL_ANIMATION_2.AddFrame("good_healing_2_3", 0.05f);
		GOOD_HEAL_ANIMATION_2.AddFrame("good_healing_2_4", 0.05f);
		GOOD_HEAL_ANIMATION_2.AddFrame("good_healing_2_5", 0.05f);
		GOOD_HEAL_ANIMATION_2.AddFrame("good_healing_2_6", 0.05f);

		EVIL_HEAL_ANIMATION_1 = new FSpriteAnimation();
		EVIL_HEAL_ANIMATION_1.AddFrame("evil_healing_1_0", 0.05f);
		EVIL_HEAL_ANIMATION_1.AddFrame("evil_healing_1_1", 0.05f);
		EVIL_HEAL_ANIMATION_1.AddFrame("evil_healing_1_2", 0.05f);
		EVIL_HEAL_ANIMATION_1.AddFrame("evil_healing_1_3", 0.05f);
		EVIL_HEAL_ANIMATION_1.AddFrame("evil_healing_1_4", 0.05f);
		EVIL_HEAL_ANIMATION_1.AddFrame("evil_healing_1_5", 0.05f);
		EVIL_HEAL_ANIMATION_1.AddFrame("evil_healing_1_6", 0.05f);
		EVIL_HEAL_ANIMATION_1.AddFrame("evil_healing_1_7", 0.05f);
		EVIL_HEAL_ANIMATION_1.AddFrame("evil_healing_1_8", 0.05f);
		EVIL_HEAL_ANIMATION_1.AddFrame("evil_healing_1_9", 0.05f);

		EVIL_HEAL_ANIMATION_2 = new FSpriteAnimation();
		EVIL_HEAL_ANIMATION_2.AddFrame("evil_healing_2_0", 0.05f);
		EVIL_HEAL_ANIMATION_2.AddFrame("evil_healing_2_1", 0.05f);
		EVIL_HEAL_ANIMATION_2.AddFrame("evil_healing_2_2", 0.05f);
		EVIL_HEAL_ANIMATION_2.AddFrame("evil_healing_2_3", 0.05f);
		EVIL_HEAL_ANIMATION_2.AddFrame("evil_healing_2_4", 0.05f);
		EVIL_HEAL_ANIMATION_2.AddFrame("evil_healing_2_5", 0.05f);
		EVIL_HEAL_ANIMATION_2.AddFrame("evil_healing_2_6", 0.05f);
	}

	public BloodParticleManager () {
		_liveParticleList = new System.Collections.Generic.List<FutileParticle>();
	}

	/// <summary>
	/// Emits 5 to 7 blood particles at the unit's x and at the given hit height. Directions lie in
	/// the quarter where x velocity is zero or negative and y velocity is zero or positive.
	/// </summary>
	public void AddGoodRedBlood (Unit hitUnit, float hitYMetres) {
		// The integer Random.Range excludes its maximum, so (5, 8) yields 5, 6 or 7.
		int numberOfParticles = UnityEngine.Random.Range(5, 8);
		for (int i=0; i<numberOfParticles; i++) {
			// Metres become pixels at 64 per metre, plus up to 2 px of jitter. For example, x = 3
			// m gives 192 ± 2.
			float x = (hitUnit.positionInMetres.x*64) + UnityEngine.Random.Range(-2f, 2f);
			// The y axis is flipped around 2.5 m. A hit height of 1 m gives (2.5 - 1) * 64 = 96
			// px, and greater heights in metres give smaller pixel y.
			float y = ((2.5f-hitYMetres)*64) + UnityEngine.Random.Range(-2f, 2f);

			float speed = UnityEngine.Random.Range(20f, 30f);
			// The angle is measured from the +y axis, because velocity uses sin for x and cos for
			// y. Over [-π/2, 0], sin is at most 0 and cos is at least 0.
			float angle = UnityEngine.Random.Range(-Vector2Utils.HALF_PI, 0.0f);
			string spriteFrameName = "good_red_blood";
			// Range(0, 2) returns 0 or 1, so half the particles use the alternate sprite at half
			// speed (10 to 15).
			if (UnityEngine.Random.Range(0, 2) == 0) {
				spriteFrameName = "good_red_blood_2";
				speed *= 0.5f;
			}
			FadingFSpriteParticle p = new FadingFSpriteParticle(spriteFrameName);
			p.sprite.shader = FShader.AdditiveColor;
			p.sprite.color = UnityEngine.Color.black;
			p.SetPosition(x, y);
			// At angle -π/4 and speed 20, this gives a velocity of about (-14.1, 14.1). The
			// constant force of (0, -25) then pulls it toward negative y.
			p.SetVelocity(UnityEngine.Mathf.Sin(angle)*speed, UnityEngine.Mathf.Cos(angle)*speed);
			p.SetMaxAge(UnityEngine.Random.Range(1f, 2f));
			p.SetForce(0, -25);

			AddParticle(p);
		}
	}

	/// <summary>
	/// Mirror of AddGoodRedBlood. The angle range [0, π/2] makes x velocity zero or positive, and
	/// the sprite names differ.
	/// </summary>
	public void AddEvilRedBlood (Unit hitUnit, float hitYMetres) {
		int numberOfParticles = UnityEngine.Random.Range(5, 8);
		for (int i=0; i<numberOfParticles; i++) {
			float x = (hitUnit.positionInMetres.x*64) + UnityEngine.Random.Range(-2f, 2f);
			float y = ((2.5f-hitYMetres)*64) + UnityEngine.Random.Range(-2f, 2f);

			float speed = UnityEngine.Random.Range(20f, 30f);
			float angle = UnityEngine.Random.Range(0.0f, Vector2Utils.HALF_PI);
			string spriteFrameName = "evil_red_blood";
			if (UnityEngine.Random.Range(0, 2) == 0) {
				spriteFrameName = "evil_red_blood_2";
				speed *= 0.5f;
			}
			FadingFSpriteParticle p = new FadingFSpriteParticle(spriteFrameName);
			p.sprite.shader = FShader.AdditiveColor;
			p.sprite.color = UnityEngine.Color.black;
			p.SetPosition(x, y);
			p.SetVelocity(UnityEngine.Mathf.Sin(angle)*speed, UnityEngine.Mathf.Cos(angle)*speed);
			p.SetMaxAge(UnityEngine.Random.Range(1f, 2f));
			p.SetForce(0, -25);

			AddParticle(p);
		}
	}

	/// <summary>
	/// Identical in motion to AddEvilRedBlood. Only the sprite frame names differ.
	/// </summary>
	public void AddEvilGreenBlood (Unit hitUnit, float hitYMetres) {
		int numberOfParticles = UnityEngine.Random.Range(5, 8);
		for (int i=0; i<numberOfParticles; i++) {
			float x = (hitUnit.positionInMetres.x*64) + UnityEngine.Random.Range(-2f, 2f);
			float y = ((2.5f-hitYMetres)*64) + UnityEngine.Random.Range(-2f, 2f);

			float speed = UnityEngine.Random.Range(20f, 30f);
			float angle = UnityEngine.Random.Range(0.0f, Vector2Utils.HALF_PI);
			string spriteFrameName = "evil_green_blood";
			if (UnityEngine.Random.Range(0, 2) == 0) {
				spriteFrameName = "evil_green_blood_2";
				speed *= 0.5f;
			}
			FadingFSpriteParticle p = new FadingFSpriteParticle(spriteFrameName);
			p.sprite.shader = FShader.AdditiveColor;
			p.sprite.color = UnityEngine.Color.black;
			p.SetPosition(x, y);
			p.SetVelocity(UnityEngine.Mathf.Sin(angle)*speed, UnityEngine.Mathf.Cos(angle)*speed);
			p.SetMaxAge(UnityEngine.Random.Range(1f, 2f));
			p.SetForce(0, -25);

			AddParticle(p);
		}
	}

	/// <summary>
	/// Two passes, each of 2 or 3 particles, give 4 to 6 in total. The first pass uses static dust
	/// sprites: faster, with force -25, and both negative velocity components halved. The second
	/// uses the animated dust: slower, with force -5, and only negative x halved. Both passes cap
	/// alpha at 0.8.
	/// </summary>
	public void AddEvilDustBlood (Unit hitUnit, float hitYMetres) {
		int numberOfDustParticles = UnityEngine.Random.Range(2, 4);
		for (int i=0; i<numberOfDustParticles; i++) {
			float x = (hitUnit.positionInMetres.x*64) + UnityEngine.Random.Range(-4f, 4f);
			float y = ((2.5f-hitYMetres)*64) + UnityEngine.Random.Range(-4f, 4f);

			float speed = UnityEngine.Random.Range(15f, 20f);
			float angle = UnityEngine.Random.Range(0.0f, Vector2Utils.TWO_PI);
			// Halving only negative x skews the full-circle spray toward positive x. For example,
			// sin = -0.6 at speed 20 gives -12, halved to -6, while +0.6 keeps +12.
			float velocityX = UnityEngine.Mathf.Sin(angle)*speed;
			if (velocityX < 0.0f) {
				velocityX *= 0.5f;
			}
			float velocityY = UnityEngine.Mathf.Cos(angle)*speed;
			// Halving negative y shortens the spray toward negative y, which is the same direction
			// the force already pulls.
			if (velocityY < 0.0f) {
				velocityY *= 0.5f;
			}
			FadingFSpriteParticle p = new FadingFSpriteParticle("evil_dust_particle");
			p.sprite.shader = FShader.AdditiveColor;
			p.sprite.color = UnityEngine.Color.black;
			p.SetPosition(x, y);
			p.SetVelocity(velocityX, velocityY);
			p.SetMaxAge(UnityEngine.Random.Range(1.5f, 3));
			p.SetForce(0, -25);
			p.maxAlpha = 0.8f;

			AddParticle(p);
		}
		// The counter is reused for the second pass and redrawn independently, so the two passes
		// can differ in size.
		numberOfDustParticles = UnityEngine.Random.Range(2, 4);
		for (int i=0; i<numberOfDustParticles; i++) {
			float x = (hitUnit.positionInMetres.x*64) + UnityEngine.Random.Range(-4f, 4f);
			float y = ((2.5f-hitYMetres)*64) + UnityEngine.Random.Range(-4f, 4f);

			// No halving is applied to velocityY in this pass, so animated dust moves toward
			// negative y as fast as toward positive y.
			float speed = UnityEngine.Random.Range(5f, 10f);
			float angle = UnityEngine.Random.Range(0.0f, Vector2Utils.TWO_PI);
			float velocityX = UnityEngine.Mathf.Sin(angle)*speed;
			if (velocityX < 0.0f) {
				velocityX *= 0.5f;
			}
			float velocityY = UnityEngine.Mathf.Cos(angle)*speed;
			FadingFSpriteAnimatorParticle p = new FadingFSpriteAnimatorParticle(new FSpriteAnimator(EVIL_DUST_ANIMATION, 1));
			p.sprite.shader = FShader.AdditiveColor;
			p.sprite.color = UnityEngine.Color.black;
			p.SetPosition(x, y);
			p.SetVelocity(velocityX, velocityY);
			p.SetMaxAge(UnityEngine.Random.Range(1.5f, 3));
			p.SetForce(0, -5);
			p.maxAlpha = 0.8f;

			AddParticle(p);
		}
	}

	/// <summary>
	/// Emits 4 to 6 animated particles in a full circle. Halving positive x skews them toward
	/// negative x, the opposite of the evil variants. There is no alpha cap here.
	/// </summary>
	public void AddGoodMagicBlood (Unit hitUnit, float hitYMetres) {
		int numberOfDustParticles = UnityEngine.Random.Range(4, 7);

		for (int i=0; i<numberOfDustParticles; i++) {
			float x = (hitUnit.positionInMetres.x*64) + UnityEngine.Random.Range(-4f, 4f);
			float y = ((2.5f-hitYMetres)*64) + UnityEngine.Random.Range(-4f, 4f);

			float speed = UnityEngine.Random.Range(20f, 30f);
			float angle = UnityEngine.Random.Range(0.0f, Vector2Utils.TWO_PI);
			float velocityX = UnityEngine.Mathf.Sin(angle)*speed;
			// For example, sin = 0.8 at speed 25 gives 20, halved to 10, while sin = -0.8 stays at
			// -20.
			if (velocityX > 0.0f) {
				velocityX *= 0.5f;
			}
			float velocityY = UnityEngine.Mathf.Cos(angle)*speed;
			if (velocityY < 0.0f) {
				velocityY *= 0.5f;
			}

			FadingFSpriteAnimatorParticle p = new FadingFSpriteAnimatorParticle(new FSpriteAnimator(GOOD_MAGIC_ANIMATION, 1));
			
			p.sprite.shader = FShader.AdditiveColor;
			p.sprite.color = UnityEngine.Color.black;
			p.SetPosition(x, y);
			p.SetVelocity(velocityX, velocityY);
			p.SetMaxAge(UnityEngine.Random.Range(1.5f, 3));
			p.SetForce(0, -5);

			AddParticle(p);
		}
	}

	/// <summary>
	/// Mirror of AddGoodMagicBlood. Halving negative x skews the spray toward positive x.
	/// </summary>
	public void AddEvilMagicBlood (Unit hitUnit, float hitYMetres) {
		int numberOfDustParticles = UnityEngine.Random.Range(4, 7);

		for (int i=0; i<numberOfDustParticles; i++) {
			float x = (hitUnit.positionInMetres.x*64) + UnityEngine.Random.Range(-4f, 4f);
			float y = ((2.5f-hitYMetres)*64) + UnityEngine.Random.Range(-4f, 4f);

			float speed = UnityEngine.Random.Range(20f, 30f);
			float angle = UnityEngine.Random.Range(0.0f, Vector2Utils.TWO_PI);
			float velocityX = UnityEngine.Mathf.Sin(angle)*speed;
			if (velocityX < 0.0f) {
				velocityX *= 0.5f;
			}
			float velocityY = UnityEngine.Mathf.Cos(angle)*speed;
			if (velocityY < 0.0f) {
				velocityY *= 0.5f;
			}

			FadingFSpriteAnimatorParticle p = new FadingFSpriteAnimatorParticle(new FSpriteAnimator(EVIL_MAGIC_ANIMATION, 1));
			
			p.sprite.shader = FShader.AdditiveColor;
			p.sprite.color = UnityEngine.Color.black;
			p.SetPosition(x, y);
			p.SetVelocity(velocityX, velocityY);
			p.SetMaxAge(UnityEngine.Random.Range(1.5f, 3));
			p.SetForce(0, -5);

			AddParticle(p);
		}
	}

	/// <summary>
	/// Places count animated particles around the unit's own position rather than a hit height. No
	/// velocity or force is set. A count of zero or less adds nothing.
	/// </summary>
	public void AddGoodHealParticles (int count, Unit unit) {
		for (int i=0; i<count; i++) {
			float widthOffset = UnityEngine.Random.Range(-10f, 10f);
			float heightOffset = UnityEngine.Random.Range(-30f, 30f);
			// Near the horizontal edges (|offset| > 7 px), the vertical spread halves, which
			// narrows the cloud at its sides. For example, a width of 8 and a height of 20 become
			// a height of 10.
			if (widthOffset < -7 || widthOffset > 7) {
				heightOffset *= 0.5f;
			}

			float x = (unit.positionInMetres.x*64) + widthOffset;
			// Uses the same flip as the hit effects, but with the unit's y in metres.
			float y = ((2.5f-unit.positionInMetres.y)*64) + heightOffset;
			FadingFSpriteAnimatorParticle p;
			
			// An even chance picks one of two animations. The 10-frame one (0.5 s) gets a lifetime
			// of 0.6 to 1.2 s, and the 7-frame one (0.35 s) gets 0.4 to 0.8 s.
			if (UnityEngine.Random.Range(0, 2) == 0) {
				p = new FadingFSpriteAnimatorParticle(new FSpriteAnimator(GOOD_HEAL_ANIMATION_1, 1));
				p.SetMaxAge(UnityEngine.Random.Range(0.6f, 1.2f));
			} else {
				p = new FadingFSpriteAnimatorParticle(new FSpriteAnimator(GOOD_HEAL_ANIMATION_2, 1));
				p.SetMaxAge(UnityEngine.Random.Range(0.4f, 0.8f));
			}
			
			p.sprite.shader = FShader.AdditiveColor;
			p.sprite.color = UnityEngine.Color.black;
			p.SetPosition(x, y);

			AddParticle(p);
		}
	}

	/// <summary>
	/// Same placement and lifetimes as AddGoodHealParticles, but using the evil heal animations.
	/// </summary>
	public void AddEvilHealParticles (int count, Unit unit) {
		for (int i=0; i<count; i++) {
			float widthOffset = UnityEngine.Random.Range(-10f, 10f);
			float heightOffset = UnityEngine.Random.Range(-30f, 30f);
			if (widthOffset < -7 || widthOffset > 7) {
				heightOffset *= 0.5f;
			}

			float x = (unit.positionInMetres.x*64) + widthOffset;
			float y = ((2.5f-unit.positionInMetres.y)*64) + heightOffset;
			FadingFSpriteAnimatorParticle p;
			
			if (UnityEngine.Random.Range(0, 2) == 0) {
				p = new FadingFSpriteAnimatorParticle(new FSpriteAnimator(EVIL_HEAL_ANIMATION_1, 1));
				p.SetMaxAge(UnityEngine.Random.Range(0.6f, 1.2f));
			} else {
				p = new FadingFSpriteAnimatorParticle(new FSpriteAnimator(EVIL_HEAL_ANIMATION_2, 1));
				p.SetMaxAge(UnityEngine.Random.Range(0.4f, 0.8f));
			}
			
			p.sprite.shader = FShader.AdditiveColor;
			p.sprite.color = UnityEngine.Color.black;
			p.SetPosition(x, y);

			AddParticle(p);
		}
	}

	/// <summary>
	/// Emits 8 to 10 animated sparks in a full circle, strongly skewed toward negative x. These
	/// particles are the non-fading animator type.
	/// </summary>
	public void AddGoodFireSparkExplosion (Unit hitUnit, float hitYMetres) {
		int numberOfSparkParticles = UnityEngine.Random.Range(8, 11);

		for (int i=0; i<numberOfSparkParticles; i++) {
			float x = (hitUnit.positionInMetres.x*64) + UnityEngine.Random.Range(-4f, 4f);
			float y = ((2.5f-hitYMetres)*64) + UnityEngine.Random.Range(-4f, 4f);

			float speed = UnityEngine.Random.Range(20f, 30f);
			float angle = UnityEngine.Random.Range(0.0f, Vector2Utils.TWO_PI);
			float velocityX = UnityEngine.Mathf.Sin(angle)*speed;
			// Positive x is halved and negative x is boosted by 1.5. For example, sin = ±0.8 at
			// speed 25 gives +10 or -30, a threefold imbalance.
			if (velocityX > 0.0f) {
				velocityX *= 0.5f;
			} else {
				velocityX *= 1.5f;
			}
			float velocityY = UnityEngine.Mathf.Cos(angle)*speed;
			if (velocityY < 0.0f) {
				velocityY *= 0.5f;
			}
			FSpriteAnimatorParticle p = new FSpriteAnimatorParticle(new FSpriteAnimator(GOOD_SPARK_ANIMATION, 1));
			
			p.sprite.shader = FShader.AdditiveColor;
			p.sprite.color = UnityEngine.Color.black;
			p.SetPosition(x, y);
			p.SetVelocity(velocityX, velocityY);
			p.SetMaxAge(UnityEngine.Random.Range(1f, 2f));
			p.SetForce(0, -25);

			AddParticle(p);
		}
	}

	/// <summary>
	/// Uses only the unit's x. The hit height is passed through unchanged as the y in metres.
	/// </summary>
	public void AddEvilFireSparkExplosion (Unit hitUnit, float hitYMetres) {
		AddEvilFireSparkExplosion(hitUnit.positionInMetres.x, hitYMetres);
	}

	/// <summary>
	/// Mirror of the good explosion. Negative x is halved and positive x boosted by 1.5, skewing
	/// the spray toward positive x.
	/// </summary>
	public void AddEvilFireSparkExplosion (float xMetres, float yMetres) {
		int numberOfSparkParticles = UnityEngine.Random.Range(8, 11);

		for (int i=0; i<numberOfSparkParticles; i++) {
			float x = (xMetres*64) + UnityEngine.Random.Range(-4f, 4f);
			float y = ((2.5f-yMetres)*64) + UnityEngine.Random.Range(-4f, 4f);

			float speed = UnityEngine.Random.Range(20f, 30f);
			float angle = UnityEngine.Random.Range(0.0f, Vector2Utils.TWO_PI);
			float velocityX = UnityEngine.Mathf.Sin(angle)*speed;
			if (velocityX < 0.0f) {
				velocityX *= 0.5f;
			} else {
				velocityX *= 1.5f;
			}
			float velocityY = UnityEngine.Mathf.Cos(angle)*speed;
			if (velocityY < 0.0f) {
				velocityY *= 0.5f;
			}
			FSpriteAnimatorParticle p = new FSpriteAnimatorParticle(new FSpriteAnimator(EVIL_SPARK_ANIMATION, 1));
			
			p.sprite.shader = FShader.AdditiveColor;
			p.sprite.color = UnityEngine.Color.black;
			p.SetPosition(x, y);
			p.SetVelocity(velocityX, velocityY);
			p.SetMaxAge(UnityEngine.Random.Range(1f, 2f));
			p.SetForce(0, -25);

			AddParticle(p);
		}
	}

	/// <summary>
	/// Same count, speed and velocity shaping as AddEvilFireSparkExplosion, whatever the side. The
	/// side only selects the snow animation.
	/// </summary>
	public void AddIceSparkExplosion (UnitAllegiance side, float xMetres, float yMetres) {
		int numberOfSparkParticles = UnityEngine.Random.Range(8, 11);

		for (int i=0; i<numberOfSparkParticles; i++) {
			float x = (xMetres*64) + UnityEngine.Random.Range(-4f, 4f);
			float y = ((2.5f-yMetres)*64) + UnityEngine.Random.Range(-4f, 4f);

			float speed = UnityEngine.Random.Range(20f, 30f);
			float angle = UnityEngine.Random.Range(0.0f, Vector2Utils.TWO_PI);
			float velocityX = UnityEngine.Mathf.Sin(angle)*speed;
			if (velocityX < 0.0f) {
				velocityX *= 0.5f;
			} else {
				velocityX *= 1.5f;
			}
			float velocityY = UnityEngine.Mathf.Cos(angle)*speed;
			if (velocityY < 0.0f) {
				velocityY *= 0.5f;
			}
			// Any allegiance other than GOOD gets the evil snow animation.
			FSpriteAnimatorParticle p;
			if (side == UnitAllegiance.GOOD) {
				p = new FSpriteAnimatorParticle(new FSpriteAnimator(GOOD_SNOW_ANIMATION, 1));
			} else {
				p = new FSpriteAnimatorParticle(new FSpriteAnimator(EVIL_SNOW_ANIMATION, 1));
			}
			p.sprite.shader = FShader.AdditiveColor;
			p.sprite.color = UnityEngine.Color.black;
			p.SetPosition(x, y);
			p.SetVelocity(velocityX, velocityY);
			p.SetMaxAge(UnityEngine.Random.Range(1f, 2f));
			p.SetForce(0, -25);

			AddParticle(p);
		}
	}
	
	/// <summary>
	/// Emits a single spark aimed almost straight along positive y, at a speed of 25 to 75.
	/// </summary>
	public void AddGoodFireSpark (Unit hitUnit, float hitYMetres) {
		float x = (hitUnit.positionInMetres.x*64) + UnityEngine.Random.Range(-4f, 4f);
		float y = ((2.5f-hitYMetres)*64) + UnityEngine.Random.Range(-4f, 4f);

		float speed = UnityEngine.Random.Range(25f, 75f);
		// An angle of ±0.1 rad keeps the x velocity small. sin(0.1) ≈ 0.0998, so at most about 7.5
		// px/s at speed 75.
		float angle = UnityEngine.Random.Range(-0.1f, 0.1f);
		float velocityX = UnityEngine.Mathf.Sin(angle)*speed;
		float velocityY = UnityEngine.Mathf.Cos(angle)*speed;

		FSpriteAnimatorParticle p = new FSpriteAnimatorParticle(new FSpriteAnimator(GOOD_SPARK_ANIMATION, 1));
		
		p.sprite.shader = FShader.AdditiveColor;
		p.sprite.color = UnityEngine.Color.black;
		p.SetPosition(x, y);
		p.SetVelocity(velocityX, velocityY);
		p.SetMaxAge(UnityEngine.Random.Range(1f, 2f));
		p.SetForce(0, -25);

		AddParticle(p);
	}

	/// <summary>
	/// Same as AddGoodFireSpark, but with the evil spark animation.
	/// </summary>
	public void AddEvilFireSpark (Unit hitUnit, float hitYMetres) {
		float x = (hitUnit.positionInMetres.x*64) + UnityEngine.Random.Range(-4f, 4f);
		float y = ((2.5f-hitYMetres)*64) + UnityEngine.Random.Range(-4f, 4f);

		float speed = UnityEngine.Random.Range(25f, 75f);
		float angle = UnityEngine.Random.Range(-0.1f, 0.1f);
		float velocityX = UnityEngine.Mathf.Sin(angle)*speed;
		float velocityY = UnityEngine.Mathf.Cos(angle)*speed;

		FSpriteAnimatorParticle p = new FSpriteAnimatorParticle(new FSpriteAnimator(EVIL_SPARK_ANIMATION, 1));
		
		p.sprite.shader = FShader.AdditiveColor;
		p.sprite.color = UnityEngine.Color.black;
		p.SetPosition(x, y);
		p.SetVelocity(velocityX, velocityY);
		p.SetMaxAge(UnityEngine.Random.Range(1f, 2f));
		p.SetForce(0, -25);

		AddParticle(p);
	}

	/// <summary>
	/// Emits 4 to 6 animated snow particles skewed toward negative x, with the weaker force of -5
	/// so they sink slowly.
	/// </summary>
	public void AddGoodSnowBlood (Unit hitUnit, float hitYMetres) {
		int numberOfSnowParticles = UnityEngine.Random.Range(4, 7);

		for (int i=0; i<numberOfSnowParticles; i++) {
			float x = (hitUnit.positionInMetres.x*64) + UnityEngine.Random.Range(-4f, 4f);
			float y = ((2.5f-hitYMetres)*64) + UnityEngine.Random.Range(-4f, 4f);

			float speed = UnityEngine.Random.Range(20f, 30f);
			float angle = UnityEngine.Random.Range(0.0f, Vector2Utils.TWO_PI);
			float velocityX = UnityEngine.Mathf.Sin(angle)*speed;
			// Positive x is halved, matching the direction bias of AddGoodMagicBlood.
			if (velocityX > 0.0f) {
				velocityX *= 0.5f;
			}
			float velocityY = UnityEngine.Mathf.Cos(angle)*speed;
			if (velocityY < 0.0f) {
				velocityY *= 0.5f;
			}

			FSpriteAnimatorParticle p = new FSpriteAnimatorParticle(new FSpriteAnimator(GOOD_SNOW_ANIMATION, 1));
			
			p.sprite.shader = FShader.AdditiveColor;
			p.sprite.color = UnityEngine.Color.black;
			p.SetPosition(x, y);
			p.SetVelocity(velocityX, velocityY);
			p.SetMaxAge(UnityEngine.Random.Range(1f, 2f));
			p.SetForce(0, -5);

			AddParticle(p);
		}
	}

	/// <summary>
	/// Mirror of AddGoodSnowBlood. Negative x is halved, which skews the spray toward positive x.
	/// </summary>
	public void AddEvilSnowBlood (Unit hitUnit, float hitYMetres) {
		int numberOfSnowParticles = UnityEngine.Random.Range(4, 7);

		for (int i=0; i<numberOfSnowParticles; i++) {
			float x = (hitUnit.positionInMetres.x*64) + UnityEngine.Random.Range(-4f, 4f);
			float y = ((2.5f-hitYMetres)*64) + UnityEngine.Random.Range(-4f, 4f);

			float speed = UnityEngine.Random.Range(20f, 30f);
			float angle = UnityEngine.Random.Range(0.0f, Vector2Utils.TWO_PI);
			float velocityX = UnityEngine.Mathf.Sin(angle)*speed;
			if (velocityX < 0.0f) {
				velocityX *= 0.5f;
			}
			float velocityY = UnityEngine.Mathf.Cos(angle)*speed;
			if (velocityY < 0.0f) {
				velocityY *= 0.5f;
			}

			FSpriteAnimatorParticle p = new FSpriteAnimatorParticle(new FSpriteAnimator(EVIL_SNOW_ANIMATION, 1));
			
			p.sprite.shader = FShader.AdditiveColor;
			p.sprite.color = UnityEngine.Color.black;
			p.SetPosition(x, y);
			p.SetVelocity(velocityX, velocityY);
			p.SetMaxAge(UnityEngine.Random.Range(1f, 2f));
			p.SetForce(0, -5);

			AddParticle(p);
		}
	}

	/// <summary>
	/// Advances every live particle by the elapsed seconds. Any particle that is no longer alive is
	/// hidden and removed in the same pass, which keeps the list in its original order.
	/// </summary>
	public void Update (float seconds) {
		int numOfParticles = _liveParticleList.Count;
		for (int i=0; i<numOfParticles; i++) {
			_liveParticleList[i].Update(seconds);
			if (!_liveParticleList[i].IsAlive()) {
				_liveParticleList[i].Hide();
				_liveParticleList.RemoveAt(i);
				// Stepping the index back and shrinking the count keeps the loop on the element
				// that shifted into the freed slot. For [a, b, c] with b dead at i = 1, i returns
				// to 0 and is then incremented, so c is processed next and none is skipped.
				i--;
				numOfParticles--;
			}
		}
	}

	/// <summary>
	/// The only path into the live list. Every emitter routes its particles here, so the cap and
	/// the Show call apply to each of them.
	/// </summary>
	protected void AddParticle (FutileParticle p) {
		// The oldest particle is dropped early to make room, even if it is still alive. Hide runs
		// before removal so that it does not stay shown while no longer updated.
		if (_liveParticleList.Count >= MAX_PARTICLES) {
			// Remove particle!
			_liveParticleList[0].Hide();
			_liveParticleList.RemoveAt(0);
		}

		// Appending at the end keeps index 0 as the oldest. Show receives this container.
		_liveParticleList.Add(p);
		p.Show(this);
	}
}
