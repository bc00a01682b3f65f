// Stand-in for the iTween tweening asset: MoveBy only, a step each frame, as a component on the moved object.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	Vector3 amount;
	float time, elapsed;
	bool ignoretimescale;

	public static void MoveBy(GameObject target, Vector3 amount, float time)
	{
		MoveBy(target, amount, time, false);
	}

	// keys x, y, z, time and ignoretimescale
	public static void MoveBy(GameObject target, Hashtable args)
	{
		var amount = new Vector3(Convert.ToSingle(args["x"]), Convert.ToSingle(args["y"]), Convert.ToSingle(args["z"]));
		MoveBy(target, amount, Convert.ToSingle(args["time"]), args["ignoretimescale"] is true);
	}

	// A call equal to the move already running is dropped; a different one replaces it.
	static void MoveBy(GameObject target, Vector3 amount, float time, bool ignoretimescale)
	{
		var move = target.GetComponent<iTween>() ?? target.AddComponent<iTween>();
		if (move.elapsed < move.time && move.amount.Equals(amount) && move.time == time && move.ignoretimescale == ignoretimescale)
			return;
		move.amount = amount;
		move.time = time;
		move.ignoretimescale = ignoretimescale;
		move.elapsed = 0;
	}

	void Update()
	{
		if (elapsed >= time)
			return;
		float done = elapsed / time;
		elapsed = Math.Min(time, elapsed + (ignoretimescale ? 1f / 60 : Time.deltaTime));
		transform.Translate(amount * (elapsed / time - done));
	}
}
