/*
 * Lets the player drag a line of dot objects from a selected head to a door while the level is
 * running, keeping one list of dots per answer slot. Update reads the held mouse button each frame
 * and tests what lies under the pointer. Touching a drawable head selects its answer index;
 * dragging then drops dots into that index's list; reaching the door stores the door's burrow
 * position for that index and counts the head as finished. Releasing the button before a door is
 * reached destroys that index's dots. GetPosition and DeleteLastPosition hand the dots out oldest
 * first, and RestartScript rebuilds all per-line state.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class LineFollowColliderLengua5 : MonoBehaviour
{
    public GameObject DotPrefab;
    /// <summary>
    /// Position of the most recent dot, so the pointer resting on one spot does not stack dots
    /// there.
    /// </summary>
    Vector3 lastDotPosition = Vector3.zero;
    public bool lastPointExists = false;
    Vector3 levelpos;
    public bool drawline = false;
    GameObject geGroupsPositions;
    /// <summary>
    /// Set once the current head's line has reached the door; blocks further dots and blocks the
    /// release cleanup.
    /// </summary>
    bool detectBurrow = false;
    /// <summary>
    /// Set by DeleteAllPositions and cleared by MakeADot, so a held-up button clears the line only
    /// once rather than every frame.
    /// </summary>
    bool deleteAllPositions = false;
    /// <summary>
    /// Burrow target per answer index, filled when a line reaches the door.
    /// </summary>
    public GameObject[] geLastPosition;
    /// <summary>
    /// Count of heads whose line has reached the door.
    /// </summary>
    int totalHeads;
    HeadFollowLineControllerLengua5 headFollowLineControllerLengua5Selected;
    LevelControllerLengua5 levelControllerLengua5;
    bool ignorepoint = false;
    /// <summary>
    /// Answer index of the selected head, or -1 when none is selected; it indexes myListPositions
    /// and geLastPosition, so it must stay below maxTotalLines.
    /// </summary>
    int headAnwerIndex = -1;
    int maxTotalLines = 3;
    public List<LinePointsLengua5> myListPositions = new List<LinePointsLengua5>();
    // Use this for initialization
    void Start()
    {
        GameObject levelobject = (GameObject)GameObject.Find("fondo_level");
        // The z offset from camera to background is used as depth for ScreenToWorldPoint, so dots
        // land in the background's plane.
        levelpos = levelobject.transform.position - Camera.main.transform.position;
        geGroupsPositions = (GameObject)GameObject.Find("GEGroupPositions");
        levelControllerLengua5 = gameObject.GetComponent<LevelControllerLengua5>();
        geLastPosition = new GameObject[maxTotalLines];
        for (int i = 0; i < maxTotalLines; i++)
        {
            LinePointsLengua5 newLinePosition = new LinePointsLengua5();
            myListPositions.Add(newLinePosition);
        }
    }
    // Update is called once per frame
    void Update()
    {
         if (!levelControllerLengua5.waitToFinish)
          {

        // Drawing stays active either while drawline is set or, once one head has finished, until
        // the finished count equals the level's answer count.
        if (drawline ||( levelControllerLengua5.totalCountAnswers != totalHeads && totalHeads!=0))
        {
            if (Input.GetMouseButton(0))
            {
                ignorepoint = false;
                Vector3 newDotPosition = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, levelpos.z));

                if (newDotPosition != lastDotPosition)
                {
                    Vector2 wp = new Vector2(newDotPosition.x, newDotPosition.y);

                    if (Physics2D.OverlapPoint(wp))
                    {
                        // A door only counts when a head is selected and its line has not already
                        // ended there.
                        if (Physics2D.OverlapPoint(wp).transform.name.Equals("GEDoorController"))
                        {
                            if (myListPositions.Count > 0 && headAnwerIndex != -1 && !detectBurrow)
                            {
                                detectBurrow = true;
                                totalHeads++;
                                headFollowLineControllerLengua5Selected.lastPointExists = true;
                                geLastPosition[headAnwerIndex] = Physics2D.OverlapPoint(wp).gameObject.GetComponent<DoorControllerLengua5>().GEBurrowPosition;
                                levelControllerLengua5.corteninja.enabled = true;
                                
                                // With answers still outstanding, the selection is dropped so the
                                // player can pick and draw the next head.
                                if (levelControllerLengua5.totalCountAnswers != totalHeads)
                                {
                                    headAnwerIndex = -1;
                                    detectBurrow = false;
                                }
                            }

                        }
                        else
                            if (Physics2D.OverlapPoint(wp).transform.name.StartsWith("Headcube") && Physics2D.OverlapPoint(wp).GetComponent<HeadFollowLineControllerLengua5>() != null &&
                                Physics2D.OverlapPoint(wp).GetComponent<HeadFollowLineControllerLengua5>().goToDraw && Physics2D.OverlapPoint(wp).GetComponent<HeadFollowLineControllerLengua5>().ontouch)
                            
                            {
                                // A head can only be picked when its controller has goToDraw and
                                // ontouch set; picking it turns corteninja off until a door is
                                // reached.
                                levelControllerLengua5.corteninja.enabled = false;
                                headFollowLineControllerLengua5Selected = Physics2D.OverlapPoint(wp).GetComponent<HeadFollowLineControllerLengua5>();
                                headAnwerIndex = Physics2D.OverlapPoint(wp).GetComponent<HeadFollowLineControllerLengua5>().answerindex;

                            }
                        // Points over the door or over an existing dot, which MakeADot names
                        // GEPositionFollow, add no new dot.
                        if (Physics2D.OverlapPoint(wp).transform.name.Equals("GEDoorController") || Physics2D.OverlapPoint(wp).transform.name.Equals("GEPositionFollow"))
                        {
                            ignorepoint = true;
                        }
                    }

                    if (!detectBurrow && headAnwerIndex != -1 && !ignorepoint)
                    {
                        MakeADot(newDotPosition);
                    }
                }


            }
            else
            {
                // Releasing the button before reaching the door discards the unfinished line of
                // the selected head.
                if (!detectBurrow && !deleteAllPositions && headAnwerIndex != -1)
                {
                    DeleteAllPositions(headAnwerIndex);
                }
            }

        }

          }
    }
    void MakeADot(Vector3 newDotPosition)
    {
        if (lastDotPosition != newDotPosition)
        {

            GameObject THEDot = Instantiate(DotPrefab, newDotPosition, Quaternion.identity) as GameObject;
            THEDot.transform.parent = geGroupsPositions.transform;
            // This name is what lets Update recognise a dot under the pointer and skip it.
            THEDot.name = "GEPositionFollow";

            if (THEDot != null)
            {
                myListPositions[headAnwerIndex].GEListPositions.Add(THEDot);
            }
            lastDotPosition = newDotPosition;
        }
        deleteAllPositions = false;
    }
    /// <summary>
    /// Returns the oldest dot for the index, or null when its list is empty.
    /// </summary>
    public GameObject GetPosition(int headanswerindexAux)
    {
        GameObject newGE = null;
        if (myListPositions[headanswerindexAux].GEListPositions.Count > 0)
        {
            newGE = myListPositions[headanswerindexAux].GEListPositions[0];
        }
        return newGE;
    }
    /// <summary>
    /// Removes the oldest entry from the index's list; the GameObject itself is left in the scene.
    /// </summary>
    public void DeleteLastPosition(int headanswerindexAux)
    {
        if (myListPositions[headanswerindexAux].GEListPositions.Count > 0)
        {
            myListPositions[headanswerindexAux].GEListPositions.RemoveAt(0);
        }
    }
    public void DeleteAllPositions(int headanswerindexAux)
    {
        deleteAllPositions = true;
        lastPointExists = false;
        detectBurrow = false;
        drawline = false;
        // Destroys each stored dot, skipping ones already destroyed, then empties the list.
        for (int i = 0; i < myListPositions[headanswerindexAux].GEListPositions.Count; i++)
        {
            if (myListPositions[headanswerindexAux].GEListPositions[i] != null)
            {
                GameObject.Destroy(myListPositions[headanswerindexAux].GEListPositions[i]);
            }
        }
        myListPositions[headanswerindexAux].GEListPositions.Clear();
        // drawline ends true, so the Update condition still holds for drawing the line again.
        drawline = true;
    }
    public void RestartScript()
    {
        totalHeads = 0;
        deleteAllPositions = false;
        lastPointExists = false;
        detectBurrow = false;
        drawline = false;
        headAnwerIndex = -1;
        myListPositions.Clear();

        // Fresh burrow array and maxTotalLines empty lists, the same layout Start builds.
        geLastPosition = new GameObject[maxTotalLines];
        for (int i = 0; i < maxTotalLines; i++)
        {
            LinePointsLengua5 newLinePosition = new LinePointsLengua5();
            myListPositions.Add(newLinePosition);
        }

        if (geGroupsPositions.transform.childCount > 0)
        {
            // Removes every dot object under the group container, including dots no longer held in
            // any list.
            foreach (Transform childTransform in geGroupsPositions.transform)
            {
                Destroy((childTransform.gameObject));
            }
        }
    }

}
public class LinePointsLengua5 {
    public int headindex;
    public List<GameObject> GEListPositions = new List<GameObject>();
}
