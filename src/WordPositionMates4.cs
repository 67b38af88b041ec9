using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Para todos los niveles, union de objetos en X columnas
/// </summary>
public class WordPositionMates4 : MonoBehaviour
{

    public float[] NumberOfLines;     //numero de lineas en las que dividir la cinta
    public float AnimationMoveDuration = 1;
    public LeanTweenType ScaleLeanTweenType = LeanTweenType.easeOutElastic;
    public float ScaleAnimationTime = 1;
    public LeanTweenType MoveLeanTweenType = LeanTweenType.easeOutElastic;
    private double result;       //Valor de moduLa
    private Vector3 levelpos;    //Posicion del panel de respuestas
    private Vector2 distancelevel;   //Distancia desde el centro del panel de respuestas hasta la esquina
    private Vector2 distancebox;    //Distancia que habra entre cada posicion final de la respuesta
    private Vector2 realleveldistance;	//Distancia entre las posiciones vacias
    private float ObjWidth;      //Anchura de la cinta
    private float ObjHeight;        //Altura de la cinta
    private float ObjItemsMeasure;      //Anchura linea de la cinta
    private float HeightDistance;       //Separacion entre lineas
    private float LinePos;      //Posicion en X de la cinta
    /// <summary>
    /// This is 1-based and used as NumberOfLines[lines - 1]. wordposition puts it back to the first
    /// line before each layout.
    /// </summary>
    private int lines = 1;
    public bool AnimationStatic;        //Los objetos se muestran del tirón
    public float FinalDistancePosDependOfSize;  //Distancia de separación entre respuestas dependiendo del tamaño de la cinta
    public bool AnimationRight;     //Los objetos aparecern por la derecha
    public bool AnimationLeft;      //Los objetos aparecern por la izquierda
    public bool AnimationUp;        //Los objetos aparecern por arriba
    public bool AnimationDown;      //Los objetos aparecern por abajo
    private int AnimationType;      //Tipo de animacin seleccionada en el inspector

    ///<summary>
    ///
    ///<para>Funcion principal para ordenar las palabras. Instancia cada respuesta con el prefab adecuado a su longitud y la posiciona sobre el objeto indicado.</para>
    ///<para>TotalAnswers: Número de respuestas a mostrar.</para>
    ///<para>Item: Array de respuestas.</para>
    ///<para>num: Longitud a partir de la cual una respuesta es mediana.</para>
    ///<para>num2: Longitud a partir de la cual una respuesta es grande.</para>
    ///<para>geAnswerLevel1: Lista de respuestas cortas.</para>
    ///<para>geAnswerLevel2: Lista de respuestas medianas.</para>
    ///<para>geAnswerLevel3: Lista de respuestas grandes.</para>
    ///<para>geAnswerLevel4: Lista de respuestas extralargas.</para>
    ///<para>vCenter: Vector central de las cintas donde se mostraran las respuestas.</para>
    ///<para>obj: Cintas donde mostrar las respuestas.</para>
    ///<para>ListRespuestas: Lista de respuestas.</para>
    ///<para>FinalScalePos: Vector con la escala final de cada respuesta.</para>
    /// <para>lvl1: Nivel actual.</para>
    ///</summary>
    public void OrderItems(int TotalAnswers, GameObject[] Item, int num, int num2, GameObject geAnswerLevel1, GameObject geAnswerLevel2, GameObject geAnswerLevel3, GameObject geAnswerLevel4, Vector2 vCenter, GameObject obj, List<Answer> ListRespuestas, Vector3 FinalScalePos, Level1Mates4 lvl1)
    {
        // The first flag that is set wins, in the order static, right, left, up, down. If none is
        // set, AnimationType keeps its old value, which starts at 0, and case 0 places the chips
        // with no tween.
        if (AnimationStatic)
        {
            AnimationType = 1;
        }
        else
            if (AnimationRight)
        {
            AnimationType = 2;
        }
        else
                if (AnimationLeft)
        {
            AnimationType = 3;
        }
        else
                    if (AnimationUp)
        {
            AnimationType = 4;
        }
        else
                        if (AnimationDown)
        {
            AnimationType = 5;
        }

        Vector2[] NewPos = new Vector2[Item.Length];    //Array donde guardaremos la posicion final de cada respuesta
        int numbLines = NumberOfLines.Length;   //Tamaño del array de lineas
        // The last answer that meets a condition decides the value. An answer longer than num
        // gives 1.5. On iPhone, a shorter answer gives 2.5.
        for (var a = 0; a < TotalAnswers; a++)
        {
            if (ListRespuestas[a].getLength() > num)
            {
                FinalDistancePosDependOfSize = 1.5f;
            }
            else if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                FinalDistancePosDependOfSize = 2.5f;
            }
        }

        // This must run before wordposition, because wordposition divides by result. It also needs
        // NumberOfLines to have at least one entry, or the modulo throws.
        Columns(TotalAnswers, numbLines);       //Calculamos el numero de columnas que se tendran que mostrar
        wordposition(TotalAnswers, NumberOfLines, vCenter, obj);

        var z = 0; //Variable auxiliar para recorrer lineas del array
        // Skips leading zero entries. If every entry is zero, the row heights come from
        // HeightDistance. Otherwise they come from the values in NumberOfLines.
        for (; z < NumberOfLines.Length && NumberOfLines[z] == 0; z++)
        {
        }
        var entro = false;

        if (z != NumberOfLines.Length) //Si el array tiene lineas definidas
        {
            entro = true;
            ObjItemsMeasure = NumberOfLines[lines - 1];
        }

        for (int i = 0; i < TotalAnswers; i++)      //Recorremos toda la lista de respuestas barajadas
        {
            //Instanciamos cada palabra ya barajada
            if (ListRespuestas[i].getLength() > num && ListRespuestas[i].getLength() < num2)
            {
                Item[i] = Instantiate(geAnswerLevel2);
                Item[i].GetComponent<AnswerControllerMates4>().big = true;
            }
            else if (ListRespuestas[i].getLength() == num2)
            {
                Item[i] = Instantiate(geAnswerLevel4);
                Item[i].GetComponent<AnswerControllerMates4>().big = true;
            }
            else if (ListRespuestas[i].getLength() > num2)
            {
                Item[i] = Instantiate(geAnswerLevel3);
                Item[i].GetComponent<AnswerControllerMates4>().big = true;
            }
            else
            {
                Item[i] = Instantiate(geAnswerLevel1);
            }

            Item[i].name = "Item[" + i + "]"; //le ponemos un nombre a cada respuesta instanciada
            Item[i].GetComponent<AnswerControllerMates4>().answerindex = ListRespuestas[i].getAnswerIndex();

            // When the answers divide evenly into the rows, each row starts at the strip centre x,
            // every TotalAnswers / numbLines items.
            if ((TotalAnswers % numbLines == 0) && i % (TotalAnswers / numbLines) == 0 && TotalAnswers != numbLines) //Si es divisble el modulo y ademas el index palabra es divisible entre el numero de columnas y distinto al numero de respuestas
            {
                NewPos[i] = new Vector2(vCenter.x, ObjItemsMeasure);  //Lo posicionamos en la posicion central de la cinta
                Item[i].transform.position = NewPos[i];

            }
            else
                if (TotalAnswers % numbLines != 0 && i % result == 0)         //Si no es divisble  el modulo y ademas el index palabra es divisible entre el numero de resultado
            {

                NewPos[i] = new Vector2(vCenter.x, ObjItemsMeasure);
                Item[i].transform.position = NewPos[i]; //Incializamos su posicion en la posicion central de la cinta
            }
            else if (i % (TotalAnswers / numbLines) == 0 && TotalAnswers == numbLines)
            {
                NewPos[i] = new Vector2(vCenter.x, ObjItemsMeasure);
                Item[i].transform.position = NewPos[i];

                lines++;

                if (entro == false)
                {
                    ObjItemsMeasure = ObjItemsMeasure - HeightDistance;
                }
                else
                {
                    ObjItemsMeasure = NumberOfLines[lines - 1];
                }
            }
            else
            {
                // Each later chip goes one distancebox.x to the right of the chip before it. This
                // depends on the chips being placed in index order.
                NewPos[i] = new Vector2(Item[i - 1].transform.position.x + distancebox.x, ObjItemsMeasure);  //Posicionamos la palabra a la distancia de la anterior sin sobrepasar la cinta

                Item[i].transform.position = NewPos[i];

                // The row height moves down after the last item of a row, so the next item starts
                // a new row.
                if (TotalAnswers % numbLines != 0 && (i + 1) % result == 0) //Vigilamos que no sobrepase el numero de columas, las lineas
                {
                    lines++;
                    if (entro == false)
                    {
                        ObjItemsMeasure = ObjItemsMeasure - HeightDistance;
                    }
                    else
                    {
                        ObjItemsMeasure = NumberOfLines[lines - 1];
                    }
                }
                else
                    if (TotalAnswers % numbLines == 0 && (TotalAnswers / numbLines - 1) < (i + 1) && (i + 1) % (TotalAnswers / numbLines) == 0 && lines < numbLines)
                {
                    lines++;

                    if (entro == false)
                    {
                        ObjItemsMeasure = ObjItemsMeasure - HeightDistance;
                    }
                    else
                    {
                        ObjItemsMeasure = NumberOfLines[lines - 1];
                    }
                }
            }

            if (Item[i].transform.childCount > 0)
            { //Si la respuesta tiene objetos hijos

                foreach (Transform child in Item[i].transform)
                {
                    if (child.gameObject.name.Equals("answertext"))
                    {
                        GameObject answertext = child.gameObject;
                        // The text is shortened or resized by ResolveTextSize, with 17 as the
                        // limit passed in.
                        answertext.GetComponent<TextMesh>().text = Utils.getInstance().ResolveTextSize(ListRespuestas[i].getAnswer(), 17);
                    }
                }
            }
            Item[i].gameObject.GetComponent<ItemControllerMates4>().lvl1 = lvl1;
        }
        Animations(TotalAnswers, AnimationType, Item, obj, NewPos, FinalScalePos);
    } //OrderItems


    ///<summary>
    /// Para el nivel drag and drop posiciona las respuestas en los circulos indicados en la propia cinta.
    ///</summary>
    public void OrderItems2(int TotalAnswers, GameObject[] Item, int num, int num2, GameObject geAnswerLevel1, GameObject geAnswerLevel2, GameObject geAnswerLevel3, GameObject geAnswerLevel4, List<Answer> ListRespuestas, Vector3 FinalScalePos, GameObject Board, Level1Mates4 lvl1)
    {
        for (int i = 0; i < TotalAnswers; i++)      //Recorremos todas las respuestas
        {
            // Here the iPhone check comes first, so on iPhone the value is always 2.5, whatever
            // the answer lengths.
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                FinalDistancePosDependOfSize = 2.5f;
            }
            else if (ListRespuestas[i].getLength() > num)
            {
                FinalDistancePosDependOfSize = 1.5f;
            }
        }

        var z = 0; //Variable auxiliar para recorrer lineas del array
        for (; z < NumberOfLines.Length && NumberOfLines[z] == 0; z++)
        {
        }

        if (z != NumberOfLines.Length) //Si el array de lineas tiene alguna linea definida
        {
            ObjItemsMeasure = NumberOfLines[lines - 1];  //Inciciamso la altura de respuestas a esa altura
        }

        for (int i = 0; i < TotalAnswers; i++)      //Recorremos todas las respuestas
        {
            //Instancimaos las palabras barajadas en funcion de su tamaño para obtener el prefab adecuado
            if (ListRespuestas[i].getLength() > num && ListRespuestas[i].getLength() < num2)
            {
                Item[i] = Instantiate(geAnswerLevel2);
                Item[i].GetComponent<AnswerControllerMates4>().big = true;
            }
            else if (ListRespuestas[i].getLength() == num2)
            {
                Item[i] = Instantiate(geAnswerLevel4);
                Item[i].GetComponent<AnswerControllerMates4>().big = true;
            }
            else if (ListRespuestas[i].getLength() > num2)
            {
                Item[i] = Instantiate(geAnswerLevel3);
                Item[i].GetComponent<AnswerControllerMates4>().big = true;
            }
            else
            {
                Item[i] = Instantiate(geAnswerLevel1);
            }

            Item[i].name = "Item[" + i + "]"; //Le ponemos un nombre a cada respuesta
            Item[i].GetComponent<AnswerControllerMates4>().answerindex = ListRespuestas[i].getAnswerIndex();

            Item[i].GetComponent<SpriteRenderer>().sortingOrder = -4;    //Le cambiamos la profundidad

            // Destroy on a component takes effect at the end of the frame. That is why
            // GetComponent<ItemControllerMates4>() further down still finds it during this call.
            Destroy(Item[i].gameObject.GetComponent<ItemControllerMates4>());  //Eliminamos ItemControllerMates4

            Destroy(Item[i].gameObject.GetComponent<SpringJoint2D>());   //Eliminamos SpringJoint2D
            Destroy(Item[i].gameObject.GetComponent<BoxCollider2D>());   //Eliminamos BoxCollider2D

            if (Board.transform.childCount > 0)
            {       //Si la tabla tiene circulos dentro

                foreach (Transform child in Board.transform)
                {              //Recorremos cada circulo
                    string letra;

                    // Substring(0, 7) throws for a child whose name is shorter than seven
                    // characters.
                    if (child.gameObject.name.Substring(0, 7) == "Trigger")
                    {     //Comprobamos que el objeto sea un Trigger
                        // Only the single character after "Trigger" is read, so only slots 1 to 9
                        // can match. Convert.ToInt32 throws if that character isn't a digit.
                        letra = child.gameObject.name.Substring(7, 1);

                        // Slot numbers are 1-based, and answer i goes into slot i + 1.
                        if (Convert.ToInt32(letra) == i + 1 && child.transform.childCount > 0)
                        {              // Si el index del circulo es igual que el de la respuesta

                            foreach (Transform child2 in child.transform)
                            {
                                if (child2.gameObject.name == "chippos")
                                {      //Buscamos el objeto chippos

                                    Item[i].transform.parent = child2.transform;       //La respuesta se convierte en hija del objeto chippos dentro del circulo

                                    if (Item[i].GetComponent<AnswerControllerMates4>().big)
                                    {    //Si la respuesta es grande
                                        Item[i].transform.position = new Vector3(child2.transform.position.x, child2.transform.position.y, child2.transform.position.z);   //Se posiciona en el mismo sitio
                                    }
                                    else
                                    {
                                        Item[i].transform.position = new Vector3(child2.transform.position.x - .02f, child2.transform.position.y, child2.transform.position.z);   //Le damos posicion un poco a partir del centro por la izquierda por efecto estético
                                    }

                                    // This is a fixed target scale that ignores FinalScalePos. A
                                    // random delay of up to 0.3 s staggers the chips.
                                    LeanTween.scale(Item[i].gameObject, new Vector3(.1631804f, .15f, .1364456f), ScaleAnimationTime).setEase(ScaleLeanTweenType).setDelay(UnityEngine.Random.value * 0.3f);
                                }
                            }
                        }
                    }
                }
            }

            if (Item[i].transform.childCount > 0)
            { //Si la respuesta tiene objetos hijos

                foreach (Transform child in Item[i].transform)
                {
                    if (child.gameObject.name.Equals("answertext"))
                    {
                        GameObject answertext = child.gameObject;
                        answertext.GetComponent<TextMesh>().text = Utils.getInstance().ResolveTextSize(ListRespuestas[i].getAnswer(), 17);     //Resolvemos el tamaño del texto y se lo damos
                    }
                }
            }
            Item[i].gameObject.GetComponent<ItemControllerMates4>().lvl1 = lvl1;

        }
    }

    ///<summary>
    /// Posiciona las respuestas en los cables
    ///</summary>
    public void OrderItems3(int TotalAnswers, GameObject[] Item, GameObject geAnswerLevel1, GameObject geAnswerLevel2, Vector2 vCenter,
        GameObject obj, List<Answer> ListRespuestas, Vector3 FinalScalePos, List<int> indiceRespuestaCorrecta, Level1Mates4 lvl1)
    {
        if (AnimationStatic)
        {
            AnimationType = 1;
        }
        else
            if (AnimationRight)
        {
            AnimationType = 2;
        }
        else
                if (AnimationLeft)
        {
            AnimationType = 3;
        }
        else
                    if (AnimationUp)
        {
            AnimationType = 4;
        }
        else
                        if (AnimationDown)
        {
            AnimationType = 5;
        }

        Vector2[] NewPos = new Vector2[Item.Length];
        int numbLines = NumberOfLines.Length;

        Columns(TotalAnswers, numbLines);
        wordposition(TotalAnswers, NumberOfLines, vCenter, obj);

        var z = 0;   //Variable auxiliar para recorrer las lineas del array
        for (; z < NumberOfLines.Length && NumberOfLines[z] == 0; z++)
        {
        }
        var entro = false;

        if (z != NumberOfLines.Length) //Si el array de lineas tiene alguna linea definida
        {
            entro = true;
            ObjItemsMeasure = NumberOfLines[lines - 1];  //Inciciamso la altura de respuestas a esa altura
        }

        for (int i = 0; i < TotalAnswers; i++)
        {
            if (indiceRespuestaCorrecta[i] == 1 || indiceRespuestaCorrecta[i] == 2)
            {
                Item[i] = Instantiate(geAnswerLevel2);
                Item[i].GetComponent<AnswerControllerMates4>().big = true;
            }
            else
            {
                Item[i] = Instantiate(geAnswerLevel1);
            }

            Item[i].name = "Cable[" + i + "]";
            Item[i].GetComponent<AnswerControllerMates4>().answerindex = ListRespuestas[i].getAnswerIndex();

            if ((TotalAnswers % numbLines == 0) && i % (TotalAnswers / numbLines) == 0 && TotalAnswers != numbLines)
            {
                NewPos[i] = new Vector2(vCenter.x, ObjItemsMeasure);
                Item[i].transform.position = NewPos[i];

            }
            else
                if (TotalAnswers % numbLines != 0 && i % result == 0)
            {

                NewPos[i] = new Vector2(vCenter.x, ObjItemsMeasure);
                Item[i].transform.position = NewPos[i];
            }
            else if (i % (TotalAnswers / numbLines) == 0 && TotalAnswers == numbLines)
            {
                NewPos[i] = new Vector2(vCenter.x, ObjItemsMeasure);
                Item[i].transform.position = NewPos[i];

                lines++;

                if (entro == false)
                {
                    ObjItemsMeasure = ObjItemsMeasure - HeightDistance;
                }
                else
                {
                    ObjItemsMeasure = NumberOfLines[lines - 1];
                }
            }
            else
            {
                NewPos[i] = new Vector2(Item[i - 1].transform.position.x + distancebox.x, ObjItemsMeasure);

                Item[i].transform.position = NewPos[i];
                if (TotalAnswers % numbLines != 0 && (i + 1) % result == 0)
                {
                    lines++;
                    if (entro == false)
                    {
                        ObjItemsMeasure = ObjItemsMeasure - HeightDistance;
                    }
                    else
                    {
                        ObjItemsMeasure = NumberOfLines[lines - 1];
                    }
                }
                else if (TotalAnswers % numbLines == 0 && (TotalAnswers / numbLines - 1) < (i + 1) && (i + 1) % (TotalAnswers / numbLines) == 0 && lines < numbLines)
                {
                    lines++;

                    if (entro == false)
                    {
                        ObjItemsMeasure = ObjItemsMeasure - HeightDistance;
                    }
                    else
                    {
                        ObjItemsMeasure = NumberOfLines[lines - 1];
                    }
                }
            }



            if (Item[i].transform.childCount > 0)
            {

                foreach (Transform child in Item[i].transform)
                {
                    if (child.gameObject.name.Equals("answertext"))
                    {
                        GameObject answertext = child.gameObject;
                        answertext.GetComponent<TextMesh>().text = Utils.getInstance().ResolveTextSize(ListRespuestas[i].getAnswer(), 17);
                    }
                }
            }

            Item[i].gameObject.GetComponent<ItemControllerMates4>().lvl1 = lvl1;
        }
        Animations(TotalAnswers, AnimationType, Item, obj, NewPos, FinalScalePos);
    }


    ///<summary>
    /// Posiciona las respuestas en la animacion que se haya seleccionado para el objeto indicado en la llamada.
    ///</summary>
    private void Animations(int TotalAnswers, int AnimType, GameObject[] Item, GameObject obj, Vector2[] NewPos, Vector3 FinalScalePos)
    {

        for (var a = 0; a < TotalAnswers; a++)
        {
            switch (AnimType)
            {
                case 0:
                // Static mode starts at the origin, but the second switch moves the chip to its
                // final spot straight away.
                case 1: Item[a].transform.position = new Vector2(0, 0); break;
                case 2: Item[a].transform.position = new Vector2(obj.transform.position.x - 10, obj.transform.position.y); break;
                case 3: Item[a].transform.position = new Vector2(obj.transform.position.x + 10, obj.transform.position.y); break;
                case 4: Item[a].transform.position = new Vector2(obj.transform.position.x, obj.transform.position.y + 10); break;
                case 5: Item[a].transform.position = new Vector2(obj.transform.position.x, obj.transform.position.y - 10); break;
            }

            switch (AnimType)
            {
                case 0:
                    Item[a].transform.localScale = new Vector3(1, 1, 1);
                    Item[a].transform.position = NewPos[a];
                    break;
                case 1:
                    Item[a].transform.position = NewPos[a];
                    LeanTween.scale(Item[a].gameObject, FinalScalePos, ScaleAnimationTime).setDelay(UnityEngine.Random.value * 0.3f).setEase(ScaleLeanTweenType);
                    break;
                default:
                    // Scale and move each get their own random delay, so a chip may begin growing
                    // before it starts moving, or the other way round.
                    LeanTween.scale(Item[a].gameObject, FinalScalePos, 0.1f).setDelay(UnityEngine.Random.value * 0.3f);
                    LeanTween.move(Item[a].gameObject, NewPos[a], AnimationMoveDuration).setEase(MoveLeanTweenType).setDelay(UnityEngine.Random.value * 0.3f);
                    break;
            }
            // startposition is the final layout spot, not where the tween starts.
            Item[a].GetComponent<ItemControllerMates4>().startposition = NewPos[a];
        }
    }

    ///<summary>
    /// Funcion que obtiene el valor de moduLa
    ///</summary>
    private void Columns(int TotalAnswers, int NumberOfLines)
    {
        if (TotalAnswers % NumberOfLines != 0)
        {
            float a = (float)TotalAnswers / NumberOfLines;	//Obtenemso el modulado
            // Rounding can go down, as in 7 / 3 = 2.33, which rounds to 2. The row checks in
            // OrderItems depend on this value.
            result = Math.Round(a, MidpointRounding.AwayFromZero); //Redondeamos el resultado
        }
        else
        {
            result = TotalAnswers / NumberOfLines;
        }
    }

    ///<summary>
    /// Funcion que obtiene la posicion final de cada una de las columnas de las tablas
    ///</summary>
    private void wordposition(int totalAnswers, float[] NumberOfLines, Vector2 vCenter, GameObject obj)
    {

        lines = 1;
        var i = 0; //Variable auxiliar para recorrer lineas del array
        for (; i < NumberOfLines.Length && NumberOfLines[i] == 0; i++)
        {

        }
        // With every line entry at zero, rows are spaced evenly over the height of obj's
        // BoxCollider2D, starting at vCenter.y.
        if (i == NumberOfLines.Length)  //Si el array de lineas no tiene nada
        {
            if (NumberOfLines.Length > 1) //Si el array tiene mas de 1 linea
            {
                ObjHeight = obj.GetComponent<BoxCollider2D>().size.y;   //Obtenemos la altura del box
                HeightDistance = ObjHeight / NumberOfLines.Length;          //Obtenemos la distancia entre las cintas que se mostraran
                ObjItemsMeasure = vCenter.y;  //la altura donde se mostrara
            }
            else
            {
                ObjItemsMeasure = vCenter.y;      //la altura donde se mostrara en la cinta central
            }
        }

        Vector3 diff = obj.transform.position - Camera.main.transform.position;     //Diferencia entre el objeto cinta y camara
        // This is the left-edge, mid-height world point of the view at obj's depth. Negating it
        // gives the half-width when the camera is centred at x = 0.
        distancelevel = Camera.main.ScreenToWorldPoint(new Vector3(0, Camera.main.pixelHeight / 2, diff.z));    //Distancia desde el centro de la cinta hasta la esquina
        var b = -distancelevel;  //Negamos la distancia del nivel
        // Both values are cut to integers, so 1.5 counts as 1 and 2.5 as 2. For example, a
        // half-width of 8, result 3 and a value of 1.5 give a step of 8 / (3 + 1) = 2.
        distancebox = b / ((int)result + (int)FinalDistancePosDependOfSize); //Distancia que tendran que tener entre cada object, es decir con dividimos el espacio de cada cinta en tantos espacios como las respuestas de cada una
        // The margin is 1.2 steps. Continuing the example, 8 - 2.4 = 5.6.
        realleveldistance = b - (distancebox * 1.2f);  //Obtenemso la longitud real de la cinta
        // The final step in the example is 5.6 / 3, about 1.87. Vector2 division also scales the y
        // component.
        distancebox = realleveldistance / (int)result;  //Dividimso el espacio para mostrar los objetos
    }
}
