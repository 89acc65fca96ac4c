/*
 * Holds a camera pose and field of view, and derives the forward and up directions from the
 * rotation.
 */
using UnityEngine;

namespace BELVOLOR
{
   public class CameraTransform
   {
      public Vector3 Position;
      public Quaternion Rotation;
      public Vector3 Forward
      {
         get { return Rotation * Vector3.forward; }
      }
      public Vector3 Up
      {
         get { return Rotation * Vector3.up; }
      }
      public float FieldOfView;

      /// <summary>
      /// Blends only position and rotation; FieldOfView keeps its current value.
      /// </summary>
      public void Lerp(CameraTransform From, CameraTransform To, float Time)
      {
         Position = Vector3.Lerp(From.Position, To.Position, Time);
         Rotation = Quaternion.Slerp(From.Rotation, To.Rotation, Time);
      }
   }
}
