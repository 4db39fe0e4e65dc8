/*
 * The client's incoming event queue, holding up to a fixed capacity. It takes no locks of its own:
 * KLPClient guards it with eventQueueLock and waits for a pop while it is full.
 */
using System.Collections.Generic;

namespace KLP
{
	public class KLPEventQueue
	{
		private readonly int capacity;
		private readonly Queue<KLPEvent> queue;

		public KLPEventQueue(int capacity)
		{
			this.capacity = capacity;
			this.queue = new Queue<KLPEvent>(capacity);
		}

		public bool IsFull
		{
			get { return this.queue.Count >= this.capacity; }
		}

		public void Enqueue(KLPEvent klpEvent)
		{
			this.queue.Enqueue(klpEvent);
		}

		/// <summary>
		/// Gives null when the queue is empty.
		/// </summary>
		public KLPEvent Dequeue()
		{
			return this.queue.Count > 0 ? this.queue.Dequeue() : null;
		}
	}
}
