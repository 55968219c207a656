/*
 * Checks that the dust speck manager stops adding children at fifty shown particles, hands back
 * the oldest live one instead, and reuses dead ones after an update.
 */
using System.Collections.Generic;
using Xunit;

public class ParticleManagerTests {
	[Fact]
	public void ManagerMakesNoParticlePastItsCapAndReusesADeadOne() {
		Futile.atlasManager = new FAtlasManager();
		DustSpeckParticleManager manager = new DustSpeckParticleManager();
		List<FutileParticle> particles = new List<FutileParticle>();
		for (int i = 0; i < 50; i++) {
			FutileParticle particle = manager.GetParticle();
			particle.SetMaxAge(1);
			particle.Show(manager);
			particles.Add(particle);
		}
		FutileParticle oldest = particles[0];
		oldest.SetAge(0.5f);
		Assert.Same(oldest, manager.GetParticle());
		Assert.Equal(0, oldest.GetAge());
		Assert.Equal(50, manager.GetChildCount());

		// A step of 1.5 carries every particle past its max age of 1.
		manager.Update(1.5f);

		FutileParticle reused = manager.GetParticle();
		Assert.Contains(reused, particles);
		Assert.True(reused.IsAlive());
	}
}
