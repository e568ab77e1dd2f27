/// <summary>
/// Builds the list row that shows one data record (a friend, a roommate, an online player).
/// </summary>
public delegate UIListItemContainer GetObjShowItem(object data);
