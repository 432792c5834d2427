using UnityEngine;

/// <summary>
/// Follows the player on X only, moving just enough to keep player.x + centroCAM within margen of
/// the camera; Y and Z never change.
/// </summary>
public class CameraController : MonoBehaviour
{
	// Referencia al objeto del jugador.
	public Transform player;
	// Variable utilizada para evitar que la cámara esté alineada con el personaje.
	public float margen;
	/// <summary>
	/// Example: margen 2, centroCAM 1, camera at 0, player at 2: 3 exceeds 2, so the camera moves
	/// to 1.
	/// </summary>
	public float centroCAM;

	// Use this for initialization
	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{
		// En el eje X, la posición de la cámara excede el límite inferior.
		if (player.position.x + centroCAM < transform.position.x - margen)
		{
			// Se posiciona la cámara según la posición del personaje, el límite inferior y la información del Ejes Y y Z.
			transform.position = new Vector3(player.position.x + margen + centroCAM, transform.position.y, transform.position.z);
		}
		// En el eje X, la posición de la cámara excede el límite superior.
		else if (player.position.x + centroCAM > transform.position.x + margen)
		{
			// Se posiciona la cámara según la posición del personaje, el límite superior y la información del Ejes Y y Z.
			transform.position = new Vector3(player.position.x - margen + centroCAM, transform.position.y, transform.position.z);
		}
	}
}
