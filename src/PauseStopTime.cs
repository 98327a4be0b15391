/*
 * Empty animator state behaviour; attaching it to a state changes nothing.
 */
using UnityEngine;

public class PauseStopTime : StateMachineBehaviour
{
}
