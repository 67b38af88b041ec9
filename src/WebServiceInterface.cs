/*
 * Declares one callback, Request, taking an object, operation and HTTP status.
 */
using UnityEngine;
using System;

public interface WebServiceInterface
{

    void Request(System.Object myobject, int operation, int HTTP_StatusCode);


}
