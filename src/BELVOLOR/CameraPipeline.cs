namespace BELVOLOR
{
   /// <summary>
   /// A CameraPipeline is just a Source and Target CameraMotor set.
   /// </summary>
   public class CameraPipeline
   {
      public CameraMotor Source;
      public CameraMotor Target;

      /// <summary>
      /// Holds references only; nothing here checks them for null.
      /// </summary>
      public CameraPipeline(CameraMotor source, CameraMotor target)
      {
         Source = source;
         Target = target;
      }
   }
}
