using UnityEngine;

/// <summary>
/// React to gaze events.
/// </summary>
/// This interface has to be implemented by any script on game object that is
/// looking for any response from the gaze input. For example, a game object with mesh
/// and appropriate collider needs to react when a gaze hover it and can then provide
/// an appropriate response.
public interface ICardboardGazeResponder
{
  /// <summary>
  /// Called when gaze entered a game object's collider shape.
  /// </summary>
  void OnGazeEnter();

  /// <summary>
  /// Called when gaze exited a game object's collider shape.
  /// </summary>
  void OnGazeExit();

  /// <summary>
  /// Called when gaze trigger is activated with game object's collider shape.
  /// </summary>
  void OnGazeTrigger();
}
