using UnityEngine;

public enum TipoRobot
{
    DigitalAbajo, // robot de digitales que están en la parte de abajo de la pantalla
    DigitalCentro, // robot de digitales que están en la parte de medio de la pantalla
    DigitalArriba, // robot de digitales que están en la parte de arriba
    /// <summary>
    /// The analogue members list Arriba before Centro, unlike the digital ones, so their int values
    /// do not mirror each other.
    /// </summary>
    AnalogicoAbajo,
    AnalogicoArriba,
    AnalogicoCentro
}
