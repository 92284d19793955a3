/*
 * Steers the object through WaypointCam.waypoints in order, looping forever. Each frame it turns
 * gradually toward the current waypoint and moves along its own facing. Once it is within
 * magnitudeMax of that waypoint, it targets the next one.
 */
using UnityEngine;

public class FlyCam : MonoBehaviour
{
    // doesn't actually fly, just moves towards waypoints

    int currentWaypoint = 0;
    public float rotateSpeed = 1f;
    public float moveSpeed = 10f;
    public float magnitudeMax = 10f;

    void Update()
    {
        if (WaypointCam.waypoints.Length > 0)
        {
            // Local-space offset to the target; its magnitude equals the world distance only when
            // the transform has unit scale.
            Vector3 relativePos = transform.InverseTransformPoint(new Vector3(WaypointCam.waypoints[currentWaypoint].position.x, WaypointCam.waypoints[currentWaypoint].position.y, WaypointCam.waypoints[currentWaypoint].position.z));
            Vector3 point = new Vector3(
                WaypointCam.waypoints[currentWaypoint].position.x,
                WaypointCam.waypoints[currentWaypoint].position.y,
                WaypointCam.waypoints[currentWaypoint].position.z);

            // rotation
            Quaternion rotation = Quaternion.LookRotation(point - transform.position);
            transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * rotateSpeed);

            // position
            Vector3 forward = transform.TransformDirection(Vector3.forward);
            // At moveSpeed 10 and 60 fps, this advances about 0.17 units per frame along the
            // current heading, not straight at the waypoint.
            transform.position += forward * moveSpeed * Time.deltaTime;

            if (relativePos.magnitude < magnitudeMax)
            {
                currentWaypoint++;

                // With three waypoints the index runs 0, 1, 2, 0.
                if (currentWaypoint >= WaypointCam.waypoints.Length)
                {
                    currentWaypoint = 0;
                }
            }
        }
    }
}
