/*
 * When a collider tagged Boat enters the gold's trigger, this tells that collider to add score and
 * starts a coroutine that hides the gold for two seconds. Hide builds a hand-written generator
 * whose enumerator steps through numbered states.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class GoldBehav : MonoBehaviour
{
    public GoldBehav()
    {
    }
    public virtual void OnTriggerEnter(Collider col)
	{
		// Only colliders tagged "Boat" score and hide the gold.
		if (col.tag == "Boat")
		{
			// No SendMessageOptions are passed, so a receiver is required on the boat's
			// GameObject.
			col.SendMessage("UpdateScore");
			StartCoroutine_Auto(Hide());
		}
	}

	public virtual System.Collections.IEnumerator Hide()
	{
		return new HideGenerator(this).GetEnumerator();
	}

	public virtual void Main()
	{
	}
	
	[Serializable]
	internal sealed class HideGenerator : GenericGenerator<WaitForSeconds>
	{
		internal GoldBehav Owner;

		public HideGenerator(GoldBehav owner)
		{
			Owner = owner;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new HideEnumerator(Owner);
		}

		[Serializable]
		internal sealed class HideEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			internal GoldBehav Owner;

			public HideEnumerator(GoldBehav owner)
			{
				Owner = owner;
			}

			// Hides the gold at once, so one pass counts once, and shows it again after 2 s.
			public override bool MoveNext()
			{
				switch (_state)
				{
					case 0:
						Owner.renderer.enabled = false;
						Owner.collider.enabled = false;
						return Yield(1, new WaitForSeconds(2));
					case 1:
						Owner.renderer.enabled = true;
						Owner.collider.enabled = true;
						// State 2 matches no case, so later MoveNext calls return false and the
						// coroutine ends.
						_state = 2;
						break;
				}
				return false;
			}
		}
	}
}
