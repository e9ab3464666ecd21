/*
 * Pulls e-mail addresses and display names out of one message and returns the ones not met before
 * as lines of text. CollectMessageAddresses does anything only while the checkbox
 * cb59f67865b9c2183572d2aa2efc72947 is checked. It then runs five sections in a fixed order:
 * sender, To, CC, Bcc and body, each behind its own checkbox and inside its own try/catch. Every
 * section checks each value against two list fields, cf134b99bc1c2ba9935ff0de06570a01d for
 * addresses and c750cc2eb15e49dc6fecd970859ca4244 for names, and appends to them. A value written
 * once is therefore held back for the rest of the call and for later calls, as long as the lists
 * keep their contents. The body section gets its candidates from ExtractEmails, which finds
 * address-shaped substrings with a regular expression.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Aspose.Email;
using Aspose.Email.Mapi;

namespace PSTConverterWizard
{
	public partial class MainWindow : Form
	{
		public List<string> ExtractEmails(string textToScrape)
		{
			var regex = new Regex("([-a-zA-Z0-9._]+@[-a-zA-Z0-9.]+\\.[-a-zA-Z0-9]+)", RegexOptions.IgnoreCase);
			var match = regex.Match(textToScrape);
			var emailList = new List<string>();
			while (match.Success)
			{
				if (!emailList.Contains(match.Value))
					emailList.Add(match.Value);
				// NextMatch resumes after the end of the current match, so overlapping matches are
				// never returned.
				match = match.NextMatch();
			}
			return emailList;
		}

		/// <summary>
		/// Returns the newly found entries as one string, one line per entry, each ended by CR LF:
		/// "address,name" when both are new, otherwise "address" alone. The sender and body come
		/// from mapiMessage, while To, CC and Bcc come from mailMessage, so both should describe
		/// the same message. If the master checkbox is unchecked, or nothing new is found, the
		/// result is the empty string.
		/// </summary>
		private string CollectMessageAddresses(MapiMessage mapiMessage, MailMessage mailMessage, string source)
		{
			// Grows by string concatenation, one entry at a time, in section order.
			string result = string.Empty;
			try
			{
				if (cb59f67865b9c2183572d2aa2efc72947.Checked)
				{
					char separator = ',';
					string lineEnd = "\r\n";
					try
					{
						// If SenderEmailAddress or SenderName is null, Replace throws before
						// anything is stored. The catch below swallows the exception, the sender
						// is not written, and the To, CC, Bcc and body sections still run.
						if (c101a6e47d9ac4d10a05592844a13cc00.Checked)
						{
							string address = mapiMessage.SenderEmailAddress;
							address = address.Replace(" ", "");
							bool addressSeen = true;
							// Values ending in .png, .jpg, .gif or .bmp (any case) are skipped.
							// Such a value leaves addressSeen true, so it is not written.
							if (!(address.Length <= 0 || address.EndsWith(".png", StringComparison.OrdinalIgnoreCase) || address.EndsWith(".jpg", StringComparison.OrdinalIgnoreCase) || address.EndsWith(".gif", StringComparison.OrdinalIgnoreCase) || address.EndsWith(".bmp", StringComparison.OrdinalIgnoreCase)))
							{
								string firstWord = string.Empty;
								int spaceIndex = address.IndexOf(' ');
								if (spaceIndex != -1)
								{
									firstWord = address.Substring(0, spaceIndex);
									string bracedFirstWord = "}" + firstWord + "{";
									if (address.IndexOf(bracedFirstWord, 0, StringComparison.OrdinalIgnoreCase) != -1)
									{
										address = address.Replace(bracedFirstWord, "");
									}
								}
								addressSeen = false;
								for (int i = 0; i < cf134b99bc1c2ba9935ff0de06570a01d.Count; i++)
								{
									string seenAddress = cf134b99bc1c2ba9935ff0de06570a01d[i];
									if (seenAddress.IndexOf(address, 0, StringComparison.OrdinalIgnoreCase) != -1)
									{
										addressSeen = true;
										break;
									}
									if (firstWord.Length > 0 && seenAddress.IndexOf(firstWord, 0, StringComparison.OrdinalIgnoreCase) != -1)
									{
										addressSeen = true;
										break;
									}
								}
							}
							// The name is checked against the name list even when the address was
							// filtered out. Checking alone stores nothing, so this has no effect
							// unless the address is new.
							string name = mapiMessage.SenderName;
							name = name.Replace(" ", "");
							bool nameSeen = false;
							for (int i = 0; i < c750cc2eb15e49dc6fecd970859ca4244.Count; i++)
							{
								string seenName = c750cc2eb15e49dc6fecd970859ca4244[i];
								if (seenName.IndexOf(name, 0, StringComparison.OrdinalIgnoreCase) != -1)
								{
									nameSeen = true;
									break;
								}
								if (name.Length > 0 && seenName.IndexOf(name, 0, StringComparison.OrdinalIgnoreCase) != -1)
								{
									nameSeen = true;
									break;
								}
							}
							// A name is stored and written only together with a new address. If
							// the address is new but the name is already stored, only the address
							// is written. If the address counts as seen, nothing is written and
							// the name is not stored, so it can still pair with a later new
							// address.
							if (!addressSeen && address.Length > 0)
							{
								cf134b99bc1c2ba9935ff0de06570a01d.Add(address);
								if (!nameSeen && name.Length > 0)
								{
									c750cc2eb15e49dc6fecd970859ca4244.Add(name);
									result = result + address + separator + name + lineEnd;
								}
								else
								{
									result = result + address + lineEnd;
								}
							}
						}
					}
					catch
					{
					}
					try
					{
						if (c6d3daad337a85e79cba65c023a8d4a42.Checked)
						{
							// These two variables are declared outside the loop, so each recipient
							// starts with the values left by the previous one until its own reads
							// succeed.
							string address = string.Empty;
							string name = string.Empty;
							// Address and display name are read in separate try blocks, so a throw
							// while reading one does not stop the other. For the first recipient,
							// a failed name read leaves name empty, and the address is written
							// alone.
							for (int index = 0; index < mailMessage.To.Count; index++)
							{
								// The flags are reset per recipient. address and name are declared
								// outside the loop, so if reading a value throws, the previous
								// recipient's value is still held. That value is usually caught by
								// the seen-list test.
								bool addressSeen = true;
								bool nameSeen = false;
								try
								{
									address = mailMessage.To[index].ToString();
									address = address.Replace(" ", "");
									if (!(address.Length <= 0 || address.EndsWith(".png", StringComparison.OrdinalIgnoreCase) || address.EndsWith(".jpg", StringComparison.OrdinalIgnoreCase) || address.EndsWith(".gif", StringComparison.OrdinalIgnoreCase) || address.EndsWith(".bmp", StringComparison.OrdinalIgnoreCase)))
									{
										string firstWord = string.Empty;
										int spaceIndex = address.IndexOf(' ');
										if (spaceIndex != -1)
										{
											firstWord = address.Substring(0, spaceIndex);
											string bracedFirstWord = "}" + firstWord + "{";
											if (address.IndexOf(bracedFirstWord, 0, StringComparison.OrdinalIgnoreCase) != -1)
											{
												address = address.Replace(bracedFirstWord, "");
											}
										}
										addressSeen = false;
										for (int i = 0; i < cf134b99bc1c2ba9935ff0de06570a01d.Count; i++)
										{
											string seenAddress = cf134b99bc1c2ba9935ff0de06570a01d[i];
											if (seenAddress.IndexOf(address, 0, StringComparison.OrdinalIgnoreCase) != -1)
											{
												addressSeen = true;
												break;
											}
											if (firstWord.Length > 0 && seenAddress.IndexOf(firstWord, 0, StringComparison.OrdinalIgnoreCase) != -1)
											{
												addressSeen = true;
												break;
											}
										}
									}
								}
								catch
								{
								}
								try
								{
									// Display names get the same space stripping and image-suffix
									// test as addresses. A name that fails the test skips the
									// seen-list search, so nameSeen keeps the false it was reset
									// to.
									name = mailMessage.To[index].DisplayName;
									name = name.Replace(" ", "");
									if (!(name.Length <= 0 || name.EndsWith(".png", StringComparison.OrdinalIgnoreCase) || name.EndsWith(".jpg", StringComparison.OrdinalIgnoreCase) || name.EndsWith(".gif", StringComparison.OrdinalIgnoreCase) || name.EndsWith(".bmp", StringComparison.OrdinalIgnoreCase)))
									{
										string firstWord = string.Empty;
										int spaceIndex = name.IndexOf(' ');
										if (spaceIndex != -1)
										{
											firstWord = name.Substring(0, spaceIndex);
											string bracedFirstWord = "}" + firstWord + "{";
											if (name.IndexOf(bracedFirstWord, 0, StringComparison.OrdinalIgnoreCase) != -1)
											{
												name = name.Replace(bracedFirstWord, "");
											}
										}
										nameSeen = false;
										for (int i = 0; i < c750cc2eb15e49dc6fecd970859ca4244.Count; i++)
										{
											string seenName = c750cc2eb15e49dc6fecd970859ca4244[i];
											if (seenName.IndexOf(name, 0, StringComparison.OrdinalIgnoreCase) != -1)
											{
												nameSeen = true;
												break;
											}
											if (firstWord.Length > 0 && seenName.IndexOf(firstWord, 0, StringComparison.OrdinalIgnoreCase) != -1)
											{
												nameSeen = true;
												break;
											}
										}
									}
								}
								catch
								{
								}
								// Uses the same pairing rule as the sender section. Entries are
								// appended in the order the recipients appear in mailMessage.To.
								if (!addressSeen && address.Length > 0)
								{
									cf134b99bc1c2ba9935ff0de06570a01d.Add(address);
									if (!nameSeen && name.Length > 0)
									{
										c750cc2eb15e49dc6fecd970859ca4244.Add(name);
										result = result + address + separator + name + lineEnd;
									}
									else
									{
										result = result + address + lineEnd;
									}
								}
							}
						}
					}
					catch
					{
					}
					try
					{
						if (cd89b95743dc8f7f10d898db868b1f5d3.Checked)
						{
							string address = string.Empty;
							string name = string.Empty;
							// Same flow as the To section, but for CC recipients.
							for (int index = 0; index < mailMessage.CC.Count; index++)
							{
								bool addressSeen = true;
								bool nameSeen = false;
								try
								{
									// The seen lists are shared, so an address already written
									// from the sender or To section counts as seen here and is not
									// written again.
									address = mailMessage.CC[index].ToString();
									address = address.Replace(" ", "");
									if (!(address.Length <= 0 || address.EndsWith(".png", StringComparison.OrdinalIgnoreCase) || address.EndsWith(".jpg", StringComparison.OrdinalIgnoreCase) || address.EndsWith(".gif", StringComparison.OrdinalIgnoreCase) || address.EndsWith(".bmp", StringComparison.OrdinalIgnoreCase)))
									{
										string firstWord = string.Empty;
										int spaceIndex = address.IndexOf(' ');
										if (spaceIndex != -1)
										{
											firstWord = address.Substring(0, spaceIndex);
											string bracedFirstWord = "}" + firstWord + "{";
											if (address.IndexOf(bracedFirstWord, 0, StringComparison.OrdinalIgnoreCase) != -1)
											{
												address = address.Replace(bracedFirstWord, "");
											}
										}
										addressSeen = false;
										for (int i = 0; i < cf134b99bc1c2ba9935ff0de06570a01d.Count; i++)
										{
											string seenAddress = cf134b99bc1c2ba9935ff0de06570a01d[i];
											if (seenAddress.IndexOf(address, 0, StringComparison.OrdinalIgnoreCase) != -1)
											{
												addressSeen = true;
												break;
											}
											if (firstWord.Length > 0 && seenAddress.IndexOf(firstWord, 0, StringComparison.OrdinalIgnoreCase) != -1)
											{
												addressSeen = true;
												break;
											}
										}
									}
								}
								catch
								{
								}
								try
								{
									name = mailMessage.CC[index].DisplayName;
									name = name.Replace(" ", "");
									if (!(name.Length <= 0 || name.EndsWith(".png", StringComparison.OrdinalIgnoreCase) || name.EndsWith(".jpg", StringComparison.OrdinalIgnoreCase) || name.EndsWith(".gif", StringComparison.OrdinalIgnoreCase) || name.EndsWith(".bmp", StringComparison.OrdinalIgnoreCase)))
									{
										string firstWord = string.Empty;
										int spaceIndex = name.IndexOf(' ');
										if (spaceIndex != -1)
										{
											firstWord = name.Substring(0, spaceIndex);
											string bracedFirstWord = "}" + firstWord + "{";
											if (name.IndexOf(bracedFirstWord, 0, StringComparison.OrdinalIgnoreCase) != -1)
											{
												name = name.Replace(bracedFirstWord, "");
											}
										}
										nameSeen = false;
										for (int i = 0; i < c750cc2eb15e49dc6fecd970859ca4244.Count; i++)
										{
											string seenName = c750cc2eb15e49dc6fecd970859ca4244[i];
											if (seenName.IndexOf(name, 0, StringComparison.OrdinalIgnoreCase) != -1)
											{
												nameSeen = true;
												break;
											}
											if (firstWord.Length > 0 && seenName.IndexOf(firstWord, 0, StringComparison.OrdinalIgnoreCase) != -1)
											{
												nameSeen = true;
												break;
											}
										}
									}
								}
								catch
								{
								}
								// Stores and writes only when the CC address is new, with the name
								// attached only if that name is new too.
								if (!addressSeen && address.Length > 0)
								{
									cf134b99bc1c2ba9935ff0de06570a01d.Add(address);
									if (!nameSeen && name.Length > 0)
									{
										c750cc2eb15e49dc6fecd970859ca4244.Add(name);
										result = result + address + separator + name + lineEnd;
									}
									else
									{
										result = result + address + lineEnd;
									}
								}
							}
						}
					}
					catch
					{
					}
					try
					{
						if (c1ffe95799f2011add7db4444a5f0f4f2.Checked)
						{
							string address = string.Empty;
							string name = string.Empty;
							// Same flow as the To section, but for Bcc recipients.
							for (int index = 0; index < mailMessage.Bcc.Count; index++)
							{
								bool addressSeen = true;
								bool nameSeen = false;
								try
								{
									// By this point the sender, To and CC sections have already
									// filled the seen lists, so only addresses new to all of them
									// are written here.
									address = mailMessage.Bcc[index].ToString();
									address = address.Replace(" ", "");
									if (!(address.Length <= 0 || address.EndsWith(".png", StringComparison.OrdinalIgnoreCase) || address.EndsWith(".jpg", StringComparison.OrdinalIgnoreCase) || address.EndsWith(".gif", StringComparison.OrdinalIgnoreCase) || address.EndsWith(".bmp", StringComparison.OrdinalIgnoreCase)))
									{
										string firstWord = string.Empty;
										int spaceIndex = address.IndexOf(' ');
										if (spaceIndex != -1)
										{
											firstWord = address.Substring(0, spaceIndex);
											string bracedFirstWord = "}" + firstWord + "{";
											if (address.IndexOf(bracedFirstWord, 0, StringComparison.OrdinalIgnoreCase) != -1)
											{
												address = address.Replace(bracedFirstWord, "");
											}
										}
										addressSeen = false;
										for (int i = 0; i < cf134b99bc1c2ba9935ff0de06570a01d.Count; i++)
										{
											string seenAddress = cf134b99bc1c2ba9935ff0de06570a01d[i];
											if (seenAddress.IndexOf(address, 0, StringComparison.OrdinalIgnoreCase) != -1)
											{
												addressSeen = true;
												break;
											}
											if (firstWord.Length > 0 && seenAddress.IndexOf(firstWord, 0, StringComparison.OrdinalIgnoreCase) != -1)
											{
												addressSeen = true;
												break;
											}
										}
									}
								}
								catch
								{
								}
								try
								{
									name = mailMessage.Bcc[index].DisplayName;
									name = name.Replace(" ", "");
									if (!(name.Length <= 0 || name.EndsWith(".png", StringComparison.OrdinalIgnoreCase) || name.EndsWith(".jpg", StringComparison.OrdinalIgnoreCase) || name.EndsWith(".gif", StringComparison.OrdinalIgnoreCase) || name.EndsWith(".bmp", StringComparison.OrdinalIgnoreCase)))
									{
										string firstWord = string.Empty;
										int spaceIndex = name.IndexOf(' ');
										if (spaceIndex != -1)
										{
											firstWord = name.Substring(0, spaceIndex);
											string bracedFirstWord = "}" + firstWord + "{";
											if (name.IndexOf(bracedFirstWord, 0, StringComparison.OrdinalIgnoreCase) != -1)
											{
												name = name.Replace(bracedFirstWord, "");
											}
										}
										nameSeen = false;
										for (int i = 0; i < c750cc2eb15e49dc6fecd970859ca4244.Count; i++)
										{
											string seenName = c750cc2eb15e49dc6fecd970859ca4244[i];
											if (seenName.IndexOf(name, 0, StringComparison.OrdinalIgnoreCase) != -1)
											{
												nameSeen = true;
												break;
											}
											if (firstWord.Length > 0 && seenName.IndexOf(firstWord, 0, StringComparison.OrdinalIgnoreCase) != -1)
											{
												nameSeen = true;
												break;
											}
										}
									}
								}
								catch
								{
								}
								// Uses the same pairing rule as the To and CC sections.
								if (!addressSeen && address.Length > 0)
								{
									cf134b99bc1c2ba9935ff0de06570a01d.Add(address);
									if (!nameSeen && name.Length > 0)
									{
										c750cc2eb15e49dc6fecd970859ca4244.Add(name);
										result = result + address + separator + name + lineEnd;
									}
									else
									{
										result = result + address + lineEnd;
									}
								}
							}
						}
					}
					catch
					{
					}
					try
					{
						if (c9791cd4db9ad0ffbd183fe4c45905101.Checked)
						{
							// A null body makes ExtractEmails throw. The inner catch then ends
							// this section with no entries, and anything already added to result
							// stays.
							string body = mapiMessage.Body;
							try
							{
								List<string> emails = ExtractEmails(body);
								for (int index = 0; index < emails.Count; index++)
								{
									// Each match has its own try, so a throw for one match skips
									// only that match.
									try
									{
										string address = emails[index];
										address = address.Replace(" ", "");
										if (!(address.Length <= 0 || address.EndsWith(".png", StringComparison.OrdinalIgnoreCase) || address.EndsWith(".jpg", StringComparison.OrdinalIgnoreCase) || address.EndsWith(".gif", StringComparison.OrdinalIgnoreCase) || address.EndsWith(".bmp", StringComparison.OrdinalIgnoreCase)))
										{
											string firstWord = string.Empty;
											int spaceIndex = address.IndexOf(' ');
											if (spaceIndex != -1)
											{
												firstWord = address.Substring(0, spaceIndex);
												string bracedFirstWord = "}" + firstWord + "{";
												if (address.IndexOf(bracedFirstWord, 0, StringComparison.OrdinalIgnoreCase) != -1)
												{
													address = address.Replace(bracedFirstWord, "");
												}
											}
											// Starts false because the value has already passed
											// the filter. Body matches carry no display name, so
											// they are written as the address alone and never
											// touch the name list.
											bool addressSeen = false;
											for (int i = 0; i < cf134b99bc1c2ba9935ff0de06570a01d.Count; i++)
											{
												string seenAddress = cf134b99bc1c2ba9935ff0de06570a01d[i];
												if (seenAddress.IndexOf(address, 0, StringComparison.OrdinalIgnoreCase) != -1)
												{
													addressSeen = true;
													break;
												}
												if (firstWord.Length > 0 && seenAddress.IndexOf(firstWord, 0, StringComparison.OrdinalIgnoreCase) != -1)
												{
													addressSeen = true;
													break;
												}
											}
											// No length check is needed here, because every
											// regular-expression match has at least one character
											// on each side of the @.
											if (!addressSeen)
											{
												cf134b99bc1c2ba9935ff0de06570a01d.Add(address);
												result = result + address + lineEnd;
											}
										}
									}
									catch
									{
									}
								}
							}
							catch
							{
							}
						}
					}
					catch
					{
					}
				}
			}
			catch
			{
			}
			// Only the text is returned; the entries added to the two seen lists during this call
			// stay in those fields.
			return result;
		}
	}
}
