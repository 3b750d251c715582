// Stand-in for the engine's (UnityEngine) built-in components and assets: box colliders and ray casts,
// bodies kept without simulation, animation, sound and named assets. What a player would see or hear
// goes to the log. Only the members that src/ calls.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
	}

	/// <summary>The box is the object's position plus center, plus or minus half the size; rotation is ignored.</summary>
	public class BoxCollider : Collider
	{
		public Vector3 center, size = new Vector3(1, 1, 1);
		internal Vector3 min => transform.position + center - 0.5f * size;
		internal Vector3 max => transform.position + center + 0.5f * size;
		internal bool Contains(Vector3 p) => p.x >= min.x && p.x <= max.x && p.y >= min.y && p.y <= max.y && p.z >= min.z && p.z <= max.z;
	}

	public static class Physics
	{
		/// <summary>The nearest enabled collider that the ray enters; one that it starts inside is not hit.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			float nearest = float.PositiveInfinity;
			foreach (BoxCollider box in Object.FindObjectsOfType<BoxCollider>())
			{
				if (!box.enabled) continue;
				float enter = float.NegativeInfinity, exit = float.PositiveInfinity;
				int face = 0;
				for (int i = 0; i < 3; i++)
				{
					float t1 = (box.min[i] - origin[i]) / direction[i], t2 = (box.max[i] - origin[i]) / direction[i];
					if (t1 > t2) (t1, t2) = (t2, t1);
					if (t1 > enter)
					{
						enter = t1;
						face = i;
					}
					if (t2 < exit) exit = t2;
				}
				if (enter < 0 || enter > exit || enter >= nearest) continue;
				nearest = enter;
				float side = direction[face] > 0 ? -1 : 1;
				hitInfo.point = origin + enter * direction;
				hitInfo.normal = new Vector3(face == 0 ? side : 0, face == 1 ? side : 0, face == 2 ? side : 0);
				hitInfo.collider = box;
			}
			return hitInfo.collider != null;
		}
	}

	public class Rigidbody : Component
	{
		public bool isKinematic, useGravity;
		public Vector3 force;
		public void AddForce(Vector3 force) => this.force += force;
	}

	public class Animator : Behaviour
	{
		Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public void SetBool(string name, bool value) => bools[name] = value;
		public bool GetBool(string name) => bools.TryGetValue(name, out bool value) && value;
	}

	/// <summary>Plays one clip at a time.</summary>
	public class Animation : Behaviour
	{
		string playing;
		public void Play(string animation)
		{
			if (playing != animation) Debug.Log(gameObject.name + " plays animation " + animation);
			playing = animation;
		}
		public bool IsPlaying(string name) => playing == name;
		public void Stop() => playing = null;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying;
		public void Play()
		{
			isPlaying = true;
			Debug.Log(gameObject.name + " plays " + clip.name);
		}
		public void Stop()
		{
			if (isPlaying) Debug.Log(gameObject.name + " stops " + clip.name);
			isPlaying = false;
		}
		public void PlayOneShot(AudioClip clip) => Debug.Log(gameObject.name + " plays " + clip.name);
	}

	public class AudioClip : Object
	{
		public AudioClip(string name) => this.name = name;
	}

	public class Texture2D : Object
	{
		public Texture2D(string name) => this.name = name;
	}

	public class Material : Object
	{
		public Material(string name) => this.name = name;
	}

	public static class RenderSettings
	{
		static Material sky;
		public static Material skybox
		{
			get => sky;
			set
			{
				sky = value;
				Debug.Log("skybox " + value.name);
			}
		}
	}
}
