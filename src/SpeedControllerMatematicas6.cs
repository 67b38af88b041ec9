using UnityEngine;

/// <summary>
/// Moves scrolling objects left at a speed chosen by type: 1 and 2 are physics impulses, other
/// values are LeanTween moves to the block's x.
/// </summary>
public class SpeedControllerMatematicas6 : MonoBehaviour
{
    private float originalSpeed;
    public LevelControllerMatematicas6 level;
    public GameObject block;

    public GameObject GEAsteroid; //En caso de que el objeto tenga un Asteroide

    /// <summary>
    /// Todos las estrellas, balas, enemigos, burbujas... tienen velocidades diferentes en función de su 'FactorVelocidadObjeto'
    /// </summary>
    public float FactorVelocidadObjeto = 1f;

    void Start()
    {

        if (gameObject.name.StartsWith("Enemy"))
        {
            // Integer Range excludes the maximum, so this always gives 1; enemies end up with
            // factor 1 regardless of the inspector value.
            FactorVelocidadObjeto = UnityEngine.Random.Range(1, 2);
        }

        // New objects match the level's current speed state; fast wins if both flags are set.
        if (level.fastmoment)
        {
            SetVelocity(1);
        }
        else if (level.slowmoment)
        {
            SetVelocity(2);
        }
        else
        {
            SetVelocity(0);
        }

    }

    public void SetVelocity(int type)
    {
        if (type == 1)
        {
            // Any running tween is cancelled so it does not fight the physics impulse.
            LeanTween.cancel(gameObject);

            if (GEAsteroid != null) //Aplicamos el mismo efecto al Asteroide para que el movimiento quede unificado
            {
                GEAsteroid.rigidbody2D.velocity = Vector3.zero; //Reseteamos su velocidad actual para que siempre vaya a una velocidad constante
                GEAsteroid.rigidbody2D.AddForce(new Vector2(-1f, 0f) * level.maxSpeed * FactorVelocidadObjeto, ForceMode2D.Impulse);
            }

            // The impulse adds to current velocity; only the asteroid is zeroed first, so the
            // object itself can stack speed on repeated calls.
            rigidbody2D.AddForce(new Vector2(-1f, 0f) * level.maxSpeed * FactorVelocidadObjeto, ForceMode2D.Impulse);

        }
        else if (type == 2)
        {
            LeanTween.cancel(gameObject);

            if (GEAsteroid != null) //Aplicamos el mismo efecto al Asteroide para que el movimiento quede unificado
            {
                GEAsteroid.rigidbody2D.velocity = Vector3.zero; //Reseteamos su velocidad actual para que siempre vaya a una velocidad constante
                GEAsteroid.rigidbody2D.AddForce(new Vector2(-1f, 0f) * level.minSpeed * FactorVelocidadObjeto, ForceMode2D.Impulse);
            }

            rigidbody2D.AddForce(new Vector2(-1f, 0f) * level.minSpeed * FactorVelocidadObjeto, ForceMode2D.Impulse);

        }
        else if (type == 3)
        {
            Vector3 distance = block.transform.position - transform.position;
            //Cada Star entrará un poquillo más rápido en función de su factor de velocidad.

            if (gameObject.name.StartsWith("Star"))
            {
                // Tween time is distance/5 here, so type 3 is five times quicker than the default;
                // stars divide further by their factor, e.g. 10 units at factor 2 takes 1 s.
                LeanTween.move(this.gameObject, new Vector3(block.transform.position.x, gameObject.transform.position.y, 0f), Mathf.Abs(distance.x) / 5f / FactorVelocidadObjeto);
            }
            else
            {
                LeanTween.move(this.gameObject, new Vector3(block.transform.position.x, gameObject.transform.position.y, 0f), Mathf.Abs(distance.x) / 5f);
            }

        }
        else if (type == 4)
        {
            Vector3 distance = block.transform.position - transform.position;

			if (gameObject.name.StartsWith("Star"))
			{
				// Type 4 takes twice the distance in seconds, e.g. 10 units takes 20 s.
				LeanTween.move(this.gameObject, new Vector3(block.transform.position.x, gameObject.transform.position.y, 0f), Mathf.Abs(distance.x) * 2f / FactorVelocidadObjeto);
        	}
			else
			{
				LeanTween.move(this.gameObject, new Vector3(block.transform.position.x, gameObject.transform.position.y, 0f), Mathf.Abs(distance.x) * 2f);
			}
        }
        else
        {
            Vector3 distance = block.transform.position - transform.position;

			if (gameObject.name.StartsWith("Star"))
			{
				 // Default: duration in seconds equals the distance, so speed is about one unit
				 // per second.
				 LeanTween.move(this.gameObject, new Vector3(block.transform.position.x, gameObject.transform.position.y, 0f), Mathf.Abs(distance.x) / FactorVelocidadObjeto);
			}
			else
			{
				 LeanTween.move(this.gameObject, new Vector3(block.transform.position.x, gameObject.transform.position.y, 0f), Mathf.Abs(distance.x));
			}
            
           
        }

    }

    void OnDestroy()
    {
        // Keeps the level's list of live space objects in step when this object goes away.
        level.SpaceObject.Remove(gameObject);
    }
}
