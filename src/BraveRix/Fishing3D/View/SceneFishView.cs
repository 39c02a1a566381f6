/*
 * Adds only a name constant, an empty constructor and a finalizer to SceneFishManager.
 */
using PathologicalGames;
using UnityEngine;

using SprotoType;
using Protocol = com.data.protocol;

namespace BraveRix.Fishing3D.View
{
	public class SceneFishView : SceneFishManager
	{
		public const string NAME = "SceneFishView";

		public SceneFishView ()
		{

		}
		~SceneFishView(){}
	}
}
