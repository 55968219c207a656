/*
 * Particle manager for up to 100 falling snowflakes. Each flake spawns at y 180 with a random x
 * between -300 and 300 and is recycled into the dead list once it drops below -180. Two wind
 * values, one for small flakes and one for large, drift randomly only when a caller invokes
 * AlterWind.
 */
using UnityEngine;

public class SnowManager : FutileParticleManager
{
    public static SnowManager INSTANCE = new SnowManager();

    protected float[] wind = new float[2];

    public SnowManager() : base(null)
    {
        wind[0] = 0;
        wind[1] = 0;
    }

    public void AddSnowflake(float baseSpeed){
        float minX = -300.0f;
        float maxX = 300.0f;
        // A random weight sets the fall speed. Weights above 2 make large flakes using wind slot
        // 1; the rest are small flakes using slot 0.
        float weight = Random.Range(1.0f, 3.0f);
        float posX = Random.Range(minX, maxX);
        float posY = 180.0f;

        Snowflake snowflake = (Snowflake)GetParticle();
        snowflake.SetPosition(posX, posY);
        snowflake.SetVelocity(0, -(baseSpeed * weight));
        // A max age of -1 is passed, so removal is left to the y check in Update.
        snowflake.SetMaxAge(-1);

        if(weight > 2){
            snowflake.windIndex = 1;
            snowflake.elementName = "snowflake";
        }else{
            snowflake.windIndex = 0;
            snowflake.elementName = "snowflake_small";
        }

        snowflake.Show(this);
    }

    public void AlterWind(float seconds){
        // Random walk: with seconds 0.1 each step is at most 1 unit either way; a value beyond ±2
        // (±3 for slot 1) is halved to keep the wind bounded.
        wind[0] += (Random.Range(-0.5f, 0.5f) * seconds) * 20.0f; 
        if(wind[0] > 2.0f || wind[0] < -2.0f){
            wind[0] *= 0.5f;
        }

        wind[1] += (Random.Range(-0.5f, 0.5f) * seconds) * 25.0f; 
        if(wind[1] > 3.0f || wind[1] < -3.0f){
            wind[1] *= 0.5f;
        }
    }

    public override void Update (float seconds)
    {
        int liveParticlesCount = _liveParticleList.Count;
        for(int i = 0; i < liveParticlesCount; i++){
            Snowflake snowflake = (Snowflake)_liveParticleList[i];
            
            // Wind and gravity scale with the flake's container scale, and large flakes get double
            // gravity.
            float windForce = snowflake.container.scale * wind[snowflake.windIndex] * 25.0f;
            float gravityForce = snowflake.container.scale * -50.0f;

            if(snowflake.windIndex == 1){
                gravityForce *= 2.0f;
            }

            snowflake.SetForce(windForce, gravityForce);

            snowflake.Update(seconds);
            
            if(snowflake.container.y < -180.0f){
                snowflake.Hide();
                // Removing while iterating: i and the count are both decremented, so the flake
                // that shifts into index i is not skipped.
                _liveParticleList.RemoveAt(i);
                _deadParticleList.Add(snowflake);
                
                i--;
                liveParticlesCount--;
            }
        }
    }

    protected override FutileParticle CreateNewParticle ()
    { 
        return new Snowflake("snowflake");
    }
	
    protected override int GetMaxParticleCount ()
    {
        return 100;
    }
}
