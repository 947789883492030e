namespace GPX
{
  /// <summary>
  /// How large a photo's thumbnail is drawn.
  /// </summary>
  public enum PhotoSize
  {
    Small,
    Medium,
    Large
  }
}
