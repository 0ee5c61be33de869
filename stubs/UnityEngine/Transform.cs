// Stand-in for the Unity engine: an object's world position, rotation and scale, and its parent.
namespace UnityEngine
{
    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;

        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Vector3 lossyScale => parent ? Vector3.Scale(localScale, parent.lossyScale) : localScale;

        /// <summary>Setting it keeps the world position and scale, as Unity does.</summary>
        public Transform parent
        {
            get => parentTransform;
            set
            {
                Vector3 scale = lossyScale;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                localScale = value ? Vector3.Scale(scale, new Vector3(1 / value.lossyScale.x, 1 / value.lossyScale.y, 1 / value.lossyScale.z)) : scale;
            }
        }

        /// <summary>Moves along the object's own axes.</summary>
        public void Translate(Vector3 translation)
        {
            position += rotation * translation;
        }

        /// <summary>Turns about the object's own axes, in degrees.</summary>
        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            rotation *= Quaternion.Euler(xAngle, yAngle, zAngle);
        }
    }
}
