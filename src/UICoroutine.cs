/*
 * Wraps an enumerator in a coroutine that can be stopped: the constructor hands the wrapper itself
 * to StartCoroutine, so Unity steps the wrapper, which forwards each step to the inner enumerator
 * until Stop is called.
 */
using UnityEngine;
using System.Collections;

public class UIWindowCoroutines : MonoBehaviour {

}

class UICoroutine : IEnumerator {
	bool stop;
	IEnumerator enumerator;
	public readonly Coroutine coroutine; // Coroutine variable.
	MonoBehaviour behaviour;

	/// <summary>
	/// Starts a new coroutine that runs this enumerator wrapper and can be stopped.
	/// </summary>
	/// <param name="behaviour">Where to start the coroutine.</param>
	/// <param name="enumerator">To which enumerator attach the coroutine.</param>
	public UICoroutine(MonoBehaviour behaviour, IEnumerator enumerator) {
		this.behaviour = behaviour;
		this.enumerator = enumerator;
		// The wrapper is passed here instead of the inner enumerator, which is what lets Stop take
		// effect; the coroutine starts as soon as the object is built.
		this.coroutine = this.behaviour.StartCoroutine(this);
	}

	// 'Current' value from the enumerator.
	public object Current {
		get { return enumerator.Current; }
	}

	/// <summary>
	/// Method that is ran by Unity each update.
	/// </summary>
	public bool MoveNext() {
		// The stop flag is checked first, so after Stop the inner enumerator is not advanced again
		// and Unity ends the coroutine on its next step.
		return !stop && enumerator.MoveNext();
	}

	/// <summary>
	/// Resets the wrapped enumerator.
	/// </summary>
	public void Reset() {
		enumerator.Reset();
	}

	/// <summary>
	/// Force-stop the coroutine.
	/// </summary>
	public void Stop() {
		stop = true;
	}
}
