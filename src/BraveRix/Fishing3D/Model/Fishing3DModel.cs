/*
 * Declares an empty model class with no fields or behavior.
 */
namespace BraveRix.Fishing3D.Model
{

    public class Fishing3DModel
    {
    }


}
