/*
 * Keeps one contact's name, picture path and list of phone numbers. PhoneNumbers hands out a fresh
 * array holding the same PhoneNumber objects, so changing the array leaves the list alone, while
 * changing an element changes the stored number. Numbers are added one at a time up to three,
 * replaced as a whole, or removed by their text.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace contatto
{
    public class Contact
    {

        private int id;
        private string firstName;
        private string lastName;
        private string imagePath;

        private List<PhoneNumber> numbers;

        /// <summary>
        /// ID has no setter, so it stays fixed from construction.
        /// </summary>
        public int ID { get { return id; } }
        public String FirstName { get { return firstName; } set { firstName = value; } }
        public String LastName { get { return lastName; } set { lastName = value; } }
        public String ImagePath { get { return imagePath; } set { imagePath = value; } }        
        public PhoneNumber[] PhoneNumbers { get { return numbers.ToArray(); } }

        public Contact(int id, String firstName, String lastName, String imagePath)
        {
            numbers = new List<PhoneNumber>();
            this.id = id;
            this.firstName = firstName;
            this.lastName = lastName;
            this.imagePath = imagePath;
        }


        public Boolean addNumber(NumberType type, string number, VideoType videoType, int attachedCamID = -1)
        {
            // Once three numbers are stored, further calls return false and add nothing;
            // addNumbers below has no such limit.
            if (numbers.Count > 2) //allow maximum 3 numbers per entry
                return false;

            PhoneNumber newNumber = new PhoneNumber(type, number, videoType, attachedCamID);
            numbers.Add(newNumber);
            return true;
        }
        
        public void addNumbers(PhoneNumber[] phoneNumbers)
        {
            // Existing numbers are discarded before copying; passing null clears the list and then
            // throws on Length.
            numbers.Clear();
            for (int i = 0; i < phoneNumbers.Length; i++)
                numbers.Add(phoneNumbers[i]);
        }

        public Boolean deleteNumber(String number)
        {
            Boolean bRet = false;
            // The loop runs backwards, so removing an element shifts none that is still to be checked.
            for (int i = numbers.Count - 1; i >= 0; i--)
                if (numbers[i].Number.Equals(number))
                {
                    numbers.Remove(numbers[i]);
                    bRet = true;
                }

            return bRet;
        }

        public void deleteAllNumbers()
        {
            numbers.Clear();
        }

    }
}
