/*
 * Walks a person object between a station point and a bus point with iTween. Update polls two
 * public flags. Each flag is cleared as soon as it is seen, so each one starts a single walk. The
 * walk to the bus ends by hiding the person. The walk to the station ends with the person idling
 * and facing the bus.
 */
using UnityEngine;
using System;

[Serializable]
public class MoveToBus : MonoBehaviour
{
    public GameObject BusPoint;
    public GameObject StationPoint;
    public GameObject People;
    [HideInInspector]
    public Actions ActionController;
    /// <summary>
    /// Despite the names, both values are passed as iTween "time", so they are walk durations in
    /// seconds, not speeds.
    /// </summary>
    public float movingTowardBusSpeed;
    public float movingTowardStationSpeed;
    public bool isBusReachedAtPoint;
    public bool isBusStopAtPoint;
    public BusInfo BusInfoController;

    /// <summary>
    /// Sets the default walk durations to 15 seconds each.
    /// </summary>
    public MoveToBus()
    {
        movingTowardBusSpeed = 15f;
        movingTowardStationSpeed = 15f;
    }
    void Start()
    {
        // When the bus info has isDrop set, the first Update starts the walk toward the bus.
        if (BusInfoController.isDrop)
            isBusReachedAtPoint = true;
        ActionController = (Actions)People.GetComponent(typeof(Actions));
    }
    void Update()
    {
        MovingTowardBus();
    }

    public void MovingTowardBus()
    {
        if (isBusReachedAtPoint)
        {
            isBusReachedAtPoint = false;
            ActionController.Walk();
            People.transform.LookAt(BusPoint.transform);
            iTween.MoveTo(People, iTween.Hash("position", BusPoint.transform.position, "time", movingTowardBusSpeed, "transition", "linear", "oncomplete", "PeopleReachedOnBus",
           "oncompletetarget", this.People));
            // Invoke calls PeopleReachedOnBus on this component after the same duration as the
            // tween. The iTween oncomplete is aimed at the People object.
            Invoke("PeopleReachedOnBus", movingTowardBusSpeed);
        }

        if (isBusStopAtPoint)
        {
            // The person is re-enabled first, because reaching the bus hid them.
            People.SetActive(true);
            isBusStopAtPoint = false;
            ActionController.Walk();
            People.transform.LookAt(StationPoint.transform);
            iTween.MoveTo(People, iTween.Hash("position", StationPoint.transform.position, "time", movingTowardStationSpeed, "transition", "linear", "oncomplete", "PeopleReachedOnStation",
           "oncompletetarget", this.People));
            Invoke("PeopleReachedOnStation", movingTowardStationSpeed);
        }
    }

    public void PeopleReachedOnBus()
    {
        People.SetActive(false);
    }

    public void PeopleReachedOnStation()
    {
        // Turns the person back toward the bus point before switching them to the idle Stay
        // action.
        People.transform.LookAt(BusPoint.transform);
        ActionController.Stay();
   }
    }
