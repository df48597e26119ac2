/*
 * Keeps a list of User records and stores it as XML through XmlSerializer. Load builds a fresh
 * list of copied entries and swaps it into Users only after every entry has been read. Any failure
 * while reading leaves the existing list in place, and Load reports nothing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace HomeServer.Lib
{
    public class UsersList
    {
        /// <summary>
        /// A public field so that XmlSerializer writes and reads it as the list element.
        /// </summary>
        public List<User> Users;

        public UsersList()
        {
            Users = new List<User>();
        }

        public UsersList(User user)
        {
            Users = new List<User>() { user };
        }

        public UsersList(List<User> usersList)
        {
            // The list is copied, so later additions or removals on the caller's list do not
            // change Users; the User objects themselves are shared.
            Users = new List<User>();
            Users.AddRange(usersList);
        }

        public bool Save(string filePath)
        {
            try
            {
                XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
                namespaces.Add("", "");

                XmlSerializer serializer = new XmlSerializer(typeof(UsersList));
                using (TextWriter writter = new StreamWriter(filePath))
                {
                    serializer.Serialize(writter, this, namespaces);
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns nothing; a missing or invalid file leaves Users unchanged, and the caller cannot
        /// tell that loading failed.
        /// </summary>
        public void Load(string filePath)
        {
            try
            {
                XmlSerializer deserializer = new XmlSerializer(typeof(UsersList));
                UsersList usersList;
                using (TextReader reader = new StreamReader(filePath))
                {
                    usersList = (UsersList)deserializer.Deserialize(reader);
                }

                var users = new List<User>();
                foreach (var user in usersList.Users)
                {
                    try
                    {
                        users.Add(new User()
                        {
                            Username = user.Username,
                            Password = user.Password,
                            Role = user.Role
                        });
                    }
                    catch (Exception)
                    {
                        continue;
                    }
                }
                
                // Assigned in one step, so readers never see a partly filled list.
                Users = users;
            }
            catch (Exception)
            { }
        }
    }

    /// <summary>
    /// A plain data record whose properties XmlSerializer writes as elements, with values kept
    /// exactly as stored.
    /// </summary>
    public class User
    {
        public string Username { get; set; }
        public string Password { get; set; }
        public string Role { get; set; }
    }
}
