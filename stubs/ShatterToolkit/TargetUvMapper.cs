// Stand-in of the Shatter toolkit's TargetUvMapper: maps the UVs of cut faces; nothing to do without rendering.
using UnityEngine;

public class TargetUvMapper : MonoBehaviour
{
}
