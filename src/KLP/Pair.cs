namespace KLP
{
	/// <summary>
	/// Represents a convenience structure 
	/// Useful when need to return a tuple
	/// or less complex dictionary  
	/// </summary>
	/// <typeparam name="FirstType">Type of first item</typeparam>
	/// <typeparam name="SecondType">Type of second item</typeparam>
	public class Pair<FirstType, SecondType>
	{
		private FirstType first;
		private SecondType second;

		/// <summary>
		/// Initializes instance of Pair
		/// </summary>
		/// <param name="first">First item</param>
		/// <param name="second">Second item</param>
		public Pair(FirstType first, SecondType second)
		{
			this.first = first;
			this.second = second;
		}
		
		/// <summary>
		/// Gets or sets first item
		/// </summary>
		public FirstType First
		{
			get 
			{
				return first;
			}
			set
			{
				first = value;
			}
		}
		
		/// <summary>
		/// Gets second item
		/// </summary>
		public SecondType Second
		{
			get 
			{
				return second;
			}
		}
		
		/// <summary>
		/// Override Object.Equals
		/// </summary>
		/// <param name="obj"> An object.</param>
		/// <returns>Is true if is same type and values</returns>
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			
			if (obj == this)
				return true;
			
			var cast = obj as Pair<FirstType, SecondType>;
			
			if (cast == null)
				return false;
			
			return 
				(first == null && cast.first == null || first != null && first.Equals(cast.first)) &&
				(second == null && cast.second == null || second != null && second.Equals(cast.second));
		}
		
		/// <summary>
		/// Override Object.GetHashCode
		/// </summary>
		/// <returns>Hash code</returns>
		public override int GetHashCode()
		{
			int hash = first == null ? 0 : first.GetHashCode();
			return hash * 31 + (second == null ? 0 : second.GetHashCode());
		}
	}
}
